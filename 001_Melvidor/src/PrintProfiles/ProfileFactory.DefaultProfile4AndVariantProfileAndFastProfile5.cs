/*
 * Builds three fixed print profiles as Configuration objects. Each static method creates a new
 * instance, assigns a literal to each property it covers in the same order, and returns it, with
 * no parameters, branching or shared state. CreateVariantProfile matches CreateDefaultProfile4 in
 * every value except IV_ContourOffset and IV_InfillIncrement. CreateFastProfile5 keeps the same
 * layout but raises SliceThickness from 0.15 to 0.2 and most Feed values with it. The bodies are
 * independent copies, so a change meant for every profile must be made in each method, and
 * properties left out keep whatever the Configuration constructor gives them.
 */
namespace PrintProfiles
{
    using Melvidor.Configuration;


    public partial class ProfileFactory
    {
        /// <summary>
        /// Produces the 0.15 SliceThickness baseline that the other two methods are compared
        /// against in the comments below. Each call allocates its own instance, so a caller that
        /// edits the returned object does not change what later calls return.
        /// </summary>
        public static Configuration CreateDefaultProfile4()
        {
            // The local shares its name with its type; C# still binds new Configuration() to the
            // type and the assignments below to the instance, so renaming the variable would
            // change only readability.
            var Configuration = new Configuration();

            // From here through Raft_FanSpeed the values are identical in all three methods; the
            // profiles first diverge at the SL group.
            Configuration.InfillMinimalSegmentLength = 0.05f;
            Configuration.InfillMinimalSnakeLength = 0.2f;
            Configuration.SimplifyPolygonModel = 0.00625f;
            Configuration.SimplifyPolygonSupport = 0.0625f;
            // These timing and ratio values are plain numbers with no range check in this method;
            // whatever limits apply come from the code that reads Configuration.
            Configuration.LayerMinTimeInfillSlow = 10;
            Configuration.PolygonMinTimeContourSlow = 3;
            Configuration.PolygonContourSlowRatio = 1.5f;
            Configuration.MinSpeedLimit = 300;
            Configuration.OffsetTopBottomGeneration = 0.25f;
            Configuration.PrintInternalContoursFirst = true;
            Configuration.AvoidHoles = 10;
            Configuration.AvoidHolesOffset = 0.4f;
            Configuration.LinearAdvanceKFactor = 0;
            // SupportTempExtruder is 0 while TempExtruder is 270, and the same pair appears in
            // every profile here, so switching a profile's temperature means editing each method
            // separately.
            Configuration.TempExtruder = 270;
            Configuration.SupportTempExtruder = 0;
            Configuration.TempBed = 60;
            Configuration.TempChamber = 60;
            Configuration.AutofanMinTime = 10;
            Configuration.AutofanMinTimeSpeed = 100;
            Configuration.AutofanMaxTime = 60;
            Configuration.AutofanMaxTimeSpeed = 0;
            Configuration.AutofanFixedEnabled = true;
            Configuration.AutofanFixedSpeed = 100;
            // The per-section fan speeds use the same prefixes as the feed groups further down
            // (VD, VT, VB, FL, SG_SS, BR, Raft); VT at 70 and Raft at 0 are the only ones below
            // 100.
            Configuration.VD_FanSpeed = 100;
            Configuration.VT_FanSpeed = 70;
            Configuration.VB_FanSpeed = 100;
            Configuration.FL_FanSpeed = 100;
            Configuration.SG_SS_FanSpeed = 100;
            Configuration.BR_FanSpeed = 100;
            Configuration.Raft_FanSpeed = 0;
            // SL_ContourFeed is the first value CreateFastProfile5 changes (0.0377 there against
            // 0.0289 here), while SL_ContourSpeed and SL_ContourOffset stay the same.
            Configuration.SL_ContourFeed = 0.0288999993f;
            Configuration.SL_ContourSpeed = 1000;
            Configuration.SL_ContourOffset = 0.219999999f;
            // ShrinkageCompensation uses the same 0.219999999f literal as SL_ContourOffset on the
            // line above; nothing links the two, so editing one leaves the other unchanged.
            Configuration.ShrinkageCompensation = 0.219999999f;
            // Long literals such as 0.300000012f are just the single-precision form of short
            // decimals: 0.300000012f is the same float as 0.3f, so rewriting them in short form
            // stores the same value.
            Configuration.NozzleOffsetHole = 0.300000012f;
            // In CreateFastProfile5 this VD group is tuned for the thicker layer: VD_InfillFeed
            // 0.0408 becomes 0.0503, VD_InfillSpeed 2000 becomes 1900, VD_InfillIncrement 0.66
            // becomes 0.62, VD_InfillOffset 0.36 becomes 0.34, VD_ContourFeed 0.0455 becomes
            // 0.0598 and VD_ContourOffset 0.35 becomes 0.36.
            Configuration.VD_InfillFeed = 0.0408f;
            Configuration.VD_InfillSpeed = 2000;
            Configuration.VD_InfillIncrement = 0.660000026f;
            Configuration.VD_InfillOffset = 0.360000014f;
            Configuration.VD_InfillRotate = 45;
            Configuration.VD_PrintContour = true;
            Configuration.VD_ContourFeed = 0.0455000009f;
            Configuration.VD_ContourSpeed = 1800;
            Configuration.VD_ContourOffset = 0.349999994f;
            // The Enlarge and Quantity values in the V groups are whole numbers and are the same
            // in all three profiles.
            Configuration.VD_Enlarge = 2;
            // The VT group differs in CreateFastProfile5 only in its two feeds (0.0232 to 0.0301
            // and 0.0348 to 0.0456); VT_Quantity 6 and VT_SurfaceQuantity 4 are shared by every
            // profile.
            Configuration.VT_InfillFeed = 0.0232f;
            Configuration.VT_InfillSpeed = 2000;
            Configuration.VT_InfillIncrement = 0.400000006f;
            Configuration.VT_InfillOffset = 0.200000003f;
            Configuration.VT_InfillRotate = 45;
            Configuration.VT_PrintContour = true;
            Configuration.VT_ContourFeed = 0.0348f;
            Configuration.VT_ContourSpeed = 2400;
            Configuration.VT_ContourOffset = 0.319999993f;
            Configuration.VT_Enlarge = 2;
            Configuration.VT_Quantity = 6;
            Configuration.VT_SurfaceQuantity = 4;
            // Here VTS_Feed equals VT_ContourFeed (0.0348), but CreateFastProfile5 sets 0.0421
            // against a VT_ContourFeed of 0.0456, so the two are set independently and are not
            // tied to each other.
            Configuration.VTS_Feed = 0.0348f;
            Configuration.VTS_MaxWallThickness = 2.23f;
            // VB_InfillRotate is 75 while VD and VT use 45; in CreateFastProfile5 the VB feeds
            // rise (0.0301 to 0.0377, 0.0336 to 0.044) and VB_InfillOffset drops slightly from
            // 0.342 to 0.336.
            Configuration.VB_InfillFeed = 0.0300999992f;
            Configuration.VB_InfillSpeed = 1200;
            Configuration.VB_InfillIncrement = 0.550000012f;
            Configuration.VB_InfillOffset = 0.342f;
            Configuration.VB_InfillRotate = 75;
            Configuration.VB_PrintContour = true;
            Configuration.VB_InfillConnectors = true;
            Configuration.VB_ContourFeed = 0.0336f;
            Configuration.VB_ContourSpeed = 1200;
            Configuration.VB_ContourOffset = 0.230000004f;
            Configuration.VB_Enlarge = 2;
            Configuration.VB_Quantity = 4;
            Configuration.VB_SurfaceQuantity = 1;
            // VS_MinSegmentLength 0.2 and VS_MinSnakeLength 0.6 are set separately from the global
            // 0.05 and 0.2 at the top, so the snake length is three times the segment length here
            // against four times globally.
            Configuration.VS_Enable = true;
            Configuration.VS_Feed = 0.0232f;
            Configuration.VS_Speed = 2400;
            Configuration.VS_Increment = 0.400000006f;
            Configuration.VS_Offset = 0.180000007f;
            Configuration.VS_MinSegmentLength = 0.200000003f;
            Configuration.VS_MinSnakeLength = 0.600000024f;
            Configuration.VS_MaxWallThickness = 3.13f;
            // This IV group is where CreateVariantProfile departs from this method: it uses
            // IV_ContourOffset 0.589999974 instead of 0.349999994. CreateFastProfile5 keeps the
            // offsets and raises only the IV feeds.
            Configuration.IV_ContourFeed = 0.0336f;
            Configuration.IV_ContourSpeed = 1500;
            Configuration.IV_ContourOffset = 0.349999994f;
            Configuration.IV_InfillFeed = 0.0502f;
            Configuration.IV_InfillSpeed = 3000;
            // CreateVariantProfile sets this to 0 instead of 1; together with IV_ContourOffset it
            // is the only difference between the two profiles.
            Configuration.IV_InfillIncrement = 1;
            Configuration.IV_InfillOffset = 0.62f;
            Configuration.IV_InfillRotate = 45;
            // IV_SecondContourOffset 0.6 sits just inside IV_InfillOffset 0.62, and the second
            // contour runs at 2400 against 1500 for the first contour.
            Configuration.IV_PrintSecondContour = true;
            Configuration.IV_SecondContourFeed = 0.0336f;
            Configuration.IV_SecondContourSpeed = 2400;
            Configuration.IV_SecondContourOffset = 0.600000024f;
            // In every profile FL_SecondLayerLower is a quarter of SliceThickness: 0.0375 is 0.25
            // × 0.15 here, and CreateFastProfile5 uses 0.05, which is 0.25 × 0.2. The code does
            // not compute it, so changing SliceThickness means updating this literal by hand.
            Configuration.EnableFirstLayer = true;
            Configuration.FL_ContourFeed = 0.0395999998f;
            Configuration.FL_ContourSpeed = 1200;
            Configuration.FL_InfillFeed = 0.0384f;
            Configuration.FL_InfillSpeed = 1200;
            Configuration.FL_InfillIncrement = 0.519999981f;
            // FL_InfillOffset is 0 in all three profiles, unlike the other InfillOffset values,
            // which are all above zero.
            Configuration.FL_InfillOffset = 0;
            Configuration.FL_SecondLayerLower = 0.0375f;
            Configuration.FL_SupportFeed = 0.0408f;
            Configuration.FL_ModelSpace = 0.200000003f;
            // FLNR_InfillIncrement uses the same literal as FL_InfillIncrement (0.519999981 here,
            // 0.569999993 in CreateFastProfile5), while each FLNR feed is lower than the matching
            // FL feed, for example 0.0277 against 0.0396 for contours.
            Configuration.EnableFirstLayerNoRaft = true;
            Configuration.FLNR_ContourFeed = 0.0277f;
            Configuration.FLNR_ContourSpeed = 1200;
            Configuration.FLNR_InfillFeed = 0.0307f;
            Configuration.FLNR_InfillSpeed = 1200;
            Configuration.FLNR_InfillIncrement = 0.519999981f;
            Configuration.FLNR_SupportFeed = 0.0244999994f;
            // Across the profiles, SB_Feed is the only SB value that changes (0.023 here, 0.0298
            // in CreateFastProfile5); the spacing, angle and pyramid values are the same in all
            // three.
            Configuration.SB_Feed = 0.0230000002f;
            Configuration.SB_Speed = 2400;
            Configuration.SB_InfillIncrement = 3;
            Configuration.SB_InfillOffset = 0.5f;
            // From here on, literals are written as explicit casts such as ((float)165) or
            // ((int)1). These are constant conversions evaluated at compile time, and (int) on an
            // int literal changes nothing.
            Configuration.SB_InfillRotate = ((float)165);
            Configuration.SB_PyramidArea = 20;
            Configuration.SB_PyramidAngle = ((float)60);
            Configuration.SB_HorizontalSpace = ((float)0.6);
            Configuration.SB_VerticalSpaceTop = ((int)1);
            Configuration.SB_VerticalSpaceBottom = ((int)0);
            Configuration.SB_DefaultAngle = ((float)30);
            // The SG and SS groups keep their increments, offsets and rotations in
            // CreateFastProfile5 but raise the feeds, for example SG_InfillFeed 0.0384 to 0.0503
            // and SS_InfillFeed 0.0313 to 0.0409.
            Configuration.SG_InfillFeed = ((float)0.0384);
            Configuration.SG_InfillSpeed = ((int)1500);
            Configuration.SG_InfillIncrement = ((float)0.816);
            Configuration.SG_InfillOffset = ((float)0.2);
            Configuration.SG_InfillRotate = ((float)75);
            Configuration.SG_EatSupportBase = ((float)0.2);
            Configuration.SG_Quantity = ((int)1);
            Configuration.SS_InfillFeed = ((float)0.031300001);
            Configuration.SS_InfillSpeed = ((int)2400);
            Configuration.SS_InfillIncrement = ((float)0.560000002);
            Configuration.SS_InfillOffset = ((float)0.280000001);
            Configuration.SS_InfillRotate = ((float)30);
            // SS_ContourFeed matches SS_InfillFeed here (0.031300001), but CreateFastProfile5
            // separates them (0.0472 against 0.0409) and lowers SS_ContourSpeed from 2400 to 1800.
            Configuration.SS_PrintContour = true;
            Configuration.SS_ContourFeed = ((float)0.031300001);
            Configuration.SS_ContourSpeed = ((int)2400);
            Configuration.SS_ContourOffset = ((float)0.200000003);
            Configuration.SS_Enlarge = ((int)2);
            Configuration.SS_Flood = ((int)2);
            Configuration.SS_Quantity = ((int)5);
            Configuration.SS_EatSupportBase = ((float)0.200000003);
            Configuration.SS_EatSupportGrid = ((float)0.200000003);
            Configuration.SS_AntiWarpingRing_Enable = false;
            // The BR numbers relate in simple ratios: BR_Offset 0.48 is half of BR_InfillIncrement
            // 0.96, and BR_Enlarge 0.768 is 0.8 × 0.96. Only BR_InfillFeed changes in
            // CreateFastProfile5, from 0.055 to 0.0725.
            Configuration.EnableBridge = true;
            Configuration.BR_MaxLength = ((float)15);
            Configuration.BR_InfillFeed = ((float)0.055);
            Configuration.BR_InfillSpeed = ((int)1500);
            Configuration.BR_InfillIncrement = ((float)0.96);
            Configuration.BR_Offset = ((float)0.48);
            Configuration.BR_Enlarge = ((float)0.768000007);
            // The raft groups RB, R2, RG, RS and BRM hold the same values in all three methods and
            // do not follow SliceThickness, so editing raft behavior means repeating the change in
            // each method.
            Configuration.EnableRaft = true;
            Configuration.RaftBaseDoubleContour = true;
            Configuration.RB_Feed = ((float)0.300000012);
            Configuration.RB_Speed = ((int)600);
            Configuration.RB_Increment = ((float)4);
            Configuration.RB_Offsets = ((float)1.29999995);
            Configuration.RB_InfillRotate = ((float)0);
            Configuration.RB_RG_Enlarge = ((float)9);
            // RB_Height 0.5 and RB_RaftDefaultHeight 0.2 are separate literals; RB_Feed 0.3 is
            // several times any model feed in this profile.
            Configuration.RB_Height = ((float)0.5);
            Configuration.RB_CleaningLineLength = ((float)60);
            Configuration.RB_RaftDefaultHeight = ((float)0.200000003);
            Configuration.R2_Feed = ((float)0.0700000003);
            Configuration.R2_Speed = ((int)2400);
            Configuration.R2_Quantity = ((int)1);
            Configuration.RG_Feed = ((float)0.0500000007);
            Configuration.RG_Speed = ((int)3000);
            Configuration.RG_Increment = ((float)1);
            Configuration.RG_InfillRotate = ((float)90);
            Configuration.RG_Quantity = ((int)2);
            Configuration.RS_Feed = ((float)0.0299999993);
            Configuration.RS_Speed = ((int)3000);
            Configuration.RS_Increment = ((float)0.400000006);
            Configuration.RS_InfillRotate = ((float)10);
            Configuration.RS_Enlarge = ((float)5);
            Configuration.RS_Quantity = ((int)3);
            Configuration.BRM_Feed = ((float)0.0700000003);
            Configuration.BRM_Speed = ((int)2400);
            Configuration.BRM_Increment = ((float)0.400000006);
            Configuration.BRM_Offset = ((float)0);
            Configuration.BRM_Quantity = ((int)3);
            // The R_ retraction values are identical across all three profiles. R_Forward 1.805 is
            // R_Back 1.8 plus 0.005, R_ForwardWasteTower repeats 1.805, and every support-specific
            // back and forward amount and speed is 0.
            Configuration.R_IdleMoveSpeed = ((int)7200);
            Configuration.R_MinLength = ((float)2);
            Configuration.R_ForceRetractionOnLayerChange = true;
            Configuration.R_Back = ((float)1.79999995);
            Configuration.R_BackSpeed = ((int)4800);
            Configuration.R_Forward = ((float)1.805);
            Configuration.R_ForwardSpeed = ((int)4800);
            Configuration.R_BackSupport = ((float)0);
            Configuration.R_BackSupportSpeed = ((int)0);
            Configuration.R_ForwardSupport = ((float)0);
            Configuration.R_ForwardSupportSpeed = ((int)0);
            Configuration.R_ForwardWasteTower = ((float)1.805);
            Configuration.R_ForwardSupportWasteTower = ((float)0);
            Configuration.R_LongJump = ((float)0);
            Configuration.R_LongJumpAdd = ((float)0);
            Configuration.R_ForwardIdle = ((float)0);
            // R_LiftZMinLength uses the same 2 as R_MinLength, and R_LiftZHeight 0.2 matches
            // RB_RaftDefaultHeight; each is a separate literal and is not derived from the others.
            Configuration.R_LiftZEnable = true;
            Configuration.R_LiftZMinLength = ((float)2);
            Configuration.R_LiftZHeight = ((float)0.200000003);
            Configuration.R_JumpLiftZ = ((float)0);
            // Entrance and exit share their length (0.4) and feed (0.0116) and differ only in
            // angle (-65 against -125); CreateFastProfile5 raises both feeds to 0.0151 and keeps
            // the angles.
            Configuration.SeamZigZag = ((float)0.25);
            Configuration.InfillLineStart = false;
            Configuration.ContourEntranceAngle = ((float)-65);
            Configuration.ContourEntranceLength = ((float)0.400000006);
            Configuration.ContourEntranceFeed = ((float)0.0116000003);
            Configuration.ContourExitAngle = ((float)-125);
            Configuration.ContourExitLength = ((float)0.400000006);
            Configuration.ContourExitFeed = ((float)0.0116000003);
            // CutContourSupport and CutContourSupportStart, both 0.16, are half of CutContour
            // 0.32, and the remaining cut values are 0. These numbers are the same in every
            // profile.
            Configuration.CutInfill = ((float)0);
            Configuration.CutContour = ((float)0.319999993);
            Configuration.CutContourStart = ((float)0);
            Configuration.CutContourSecond = ((float)0);
            Configuration.CutContourSecondStart = ((float)0);
            Configuration.CutContourSupport = ((float)0.159999996);
            Configuration.CutContourSupportStart = ((float)0.159999996);
            // ES_SwitchExtruder is false and every ES_ExtruderNr value is 0, yet the change, purge
            // and waste-tower values are still filled in, so turning these features on later picks
            // up the numbers below.
            Configuration.ES_SwitchExtruder = false;
            Configuration.ES_ExtruderNrModel = ((int)0);
            Configuration.ES_ExtruderNrSupport = ((int)0);
            Configuration.ES_ExtruderNrRaftSurface = ((int)0);
            Configuration.ES_ExtruderNrRaft = ((int)0);
            Configuration.ES_RetractionBeforeChangeToModel = ((float)20);
            Configuration.ES_RetractionBeforeChangeToModelSpeed = ((int)480);
            // 21.805 is the 20 used for ES_RetractionBeforeChangeToModel plus 1.805, the same
            // amount as R_Forward, while the support purge of 20 equals its retraction exactly.
            Configuration.ES_PurgeAfterChangeToModel = ((float)21.8050003);
            Configuration.ES_PurgeAfterChangeToModelSpeed = ((int)480);
            Configuration.ES_RetractionBeforeChangeToSupport = ((float)20);
            Configuration.ES_RetractionBeforeChangeToSupportSpeed = ((int)480);
            Configuration.ES_PurgeAfterChangeToSupport = ((float)20);
            Configuration.ES_PurgeAfterChangeToSupportSpeed = ((int)480);
            Configuration.ES_SleepTimeBeforeBrushing = ((int)0);
            Configuration.ES_BrushingTimes = ((int)0);
            Configuration.ES_WasteTowerEnable = false;
            Configuration.ES_CoolingTower = false;
            // The waste tower is disabled above, yet its 14 × 14 size, its center and its speeds
            // are set anyway; only ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport change in
            // CreateFastProfile5.
            Configuration.ES_WasteTowerSizeX = ((float)14);
            Configuration.ES_WasteTowerSizeY = ((float)14);
            Configuration.ES_WasteTowerCenterX = ((float)9);
            Configuration.ES_WasteTowerCenterY = ((float)142);
            Configuration.ES_WasteTowerOffset = ((float)0.75);
            Configuration.ES_WasteTowerSpeedModel = ((int)2000);
            Configuration.ES_WasteTowerSpeedSupport = ((int)2000);
            Configuration.ES_WasteTowerFeedModel = ((float)0.0408999994);
            Configuration.ES_WasteTowerFeedSupport = ((float)0.0408999994);
            // ES_SupportOffsetZ is assigned a bare 0 with no cast, and this and the following two
            // assignments are the same in every profile apart from SliceThickness.
            Configuration.ES_SupportOffsetZ = 0;
            // SliceThickness 0.15 is what separates this profile and CreateVariantProfile from
            // CreateFastProfile5 (0.2); NozzleDiameter 0.4 is shared by all three.
            Configuration.SliceThickness = ((float)0.150000006);
            Configuration.NozzleDiameter = ((float)0.400000006);
            
            // The object is returned without validation or caching, and these methods keep no
            // reference to it afterwards.
            return Configuration;
        }

        /// <summary>
        /// Identical to CreateDefaultProfile4 in every assignment and order except IV_ContourOffset
        /// (0.589999974 instead of 0.349999994) and IV_InfillIncrement (0 instead of 1). It keeps
        /// the 0.15 SliceThickness and every feed.
        /// </summary>
        public static Configuration CreateVariantProfile()
        {
            // The method does not call CreateDefaultProfile4 and patch two fields; it copies the
            // whole list. An edit to the baseline therefore does not reach this profile unless it
            // is repeated here.
            var Configuration = new Configuration();

            // This block through the SL and V groups is a copy of CreateDefaultProfile4 and holds
            // no variant-specific value.
            Configuration.InfillMinimalSegmentLength = 0.05f;
            Configuration.InfillMinimalSnakeLength = 0.2f;
            Configuration.SimplifyPolygonModel = 0.00625f;
            Configuration.SimplifyPolygonSupport = 0.0625f;
            Configuration.LayerMinTimeInfillSlow = 10;
            Configuration.PolygonMinTimeContourSlow = 3;
            Configuration.PolygonContourSlowRatio = 1.5f;
            Configuration.MinSpeedLimit = 300;
            Configuration.OffsetTopBottomGeneration = 0.25f;
            Configuration.PrintInternalContoursFirst = true;
            Configuration.AvoidHoles = 10;
            Configuration.AvoidHolesOffset = 0.4f;
            Configuration.LinearAdvanceKFactor = 0;
            Configuration.TempExtruder = 270;
            Configuration.SupportTempExtruder = 0;
            Configuration.TempBed = 60;
            Configuration.TempChamber = 60;
            Configuration.AutofanMinTime = 10;
            Configuration.AutofanMinTimeSpeed = 100;
            Configuration.AutofanMaxTime = 60;
            Configuration.AutofanMaxTimeSpeed = 0;
            Configuration.AutofanFixedEnabled = true;
            Configuration.AutofanFixedSpeed = 100;
            Configuration.VD_FanSpeed = 100;
            Configuration.VT_FanSpeed = 70;
            Configuration.VB_FanSpeed = 100;
            Configuration.FL_FanSpeed = 100;
            Configuration.SG_SS_FanSpeed = 100;
            Configuration.BR_FanSpeed = 100;
            // Raft_FanSpeed stays 0 here as in every profile, while each other prefixed fan speed
            // is 70 or 100.
            Configuration.Raft_FanSpeed = 0;
            Configuration.SL_ContourFeed = 0.0288999993f;
            Configuration.SL_ContourSpeed = 1000;
            Configuration.SL_ContourOffset = 0.219999999f;
            Configuration.ShrinkageCompensation = 0.219999999f;
            Configuration.NozzleOffsetHole = 0.300000012f;
            Configuration.VD_InfillFeed = 0.0408f;
            Configuration.VD_InfillSpeed = 2000;
            Configuration.VD_InfillIncrement = 0.660000026f;
            Configuration.VD_InfillOffset = 0.360000014f;
            Configuration.VD_InfillRotate = 45;
            Configuration.VD_PrintContour = true;
            Configuration.VD_ContourFeed = 0.0455000009f;
            Configuration.VD_ContourSpeed = 1800;
            Configuration.VD_ContourOffset = 0.349999994f;
            Configuration.VD_Enlarge = 2;
            Configuration.VT_InfillFeed = 0.0232f;
            Configuration.VT_InfillSpeed = 2000;
            Configuration.VT_InfillIncrement = 0.400000006f;
            Configuration.VT_InfillOffset = 0.200000003f;
            Configuration.VT_InfillRotate = 45;
            Configuration.VT_PrintContour = true;
            Configuration.VT_ContourFeed = 0.0348f;
            Configuration.VT_ContourSpeed = 2400;
            Configuration.VT_ContourOffset = 0.319999993f;
            Configuration.VT_Enlarge = 2;
            Configuration.VT_Quantity = 6;
            Configuration.VT_SurfaceQuantity = 4;
            Configuration.VTS_Feed = 0.0348f;
            Configuration.VTS_MaxWallThickness = 2.23f;
            Configuration.VB_InfillFeed = 0.0300999992f;
            Configuration.VB_InfillSpeed = 1200;
            Configuration.VB_InfillIncrement = 0.550000012f;
            Configuration.VB_InfillOffset = 0.342f;
            Configuration.VB_InfillRotate = 75;
            Configuration.VB_PrintContour = true;
            Configuration.VB_InfillConnectors = true;
            Configuration.VB_ContourFeed = 0.0336f;
            Configuration.VB_ContourSpeed = 1200;
            Configuration.VB_ContourOffset = 0.230000004f;
            Configuration.VB_Enlarge = 2;
            Configuration.VB_Quantity = 4;
            Configuration.VB_SurfaceQuantity = 1;
            Configuration.VS_Enable = true;
            Configuration.VS_Feed = 0.0232f;
            Configuration.VS_Speed = 2400;
            Configuration.VS_Increment = 0.400000006f;
            Configuration.VS_Offset = 0.180000007f;
            Configuration.VS_MinSegmentLength = 0.200000003f;
            Configuration.VS_MinSnakeLength = 0.600000024f;
            Configuration.VS_MaxWallThickness = 3.13f;
            // IV_ContourFeed, IV_ContourSpeed and the infill feed and speed match the baseline;
            // only the two assignments below differ.
            Configuration.IV_ContourFeed = 0.0336f;
            Configuration.IV_ContourSpeed = 1500;
            // 0.589999974 replaces the baseline 0.349999994, moving this contour offset out to
            // just below IV_SecondContourOffset 0.6 and IV_InfillOffset 0.62.
            Configuration.IV_ContourOffset = 0.589999974f;
            Configuration.IV_InfillFeed = 0.0502f;
            Configuration.IV_InfillSpeed = 3000;
            // 0 replaces the baseline 1; this is the only IV_InfillIncrement of 0 among the three
            // profiles.
            Configuration.IV_InfillIncrement = 0;
            Configuration.IV_InfillOffset = 0.62f;
            Configuration.IV_InfillRotate = 45;
            // The second-contour settings that follow match the baseline, so the variant's IV
            // group differs from it only in the two lines above.
            Configuration.IV_PrintSecondContour = true;
            Configuration.IV_SecondContourFeed = 0.0336f;
            Configuration.IV_SecondContourSpeed = 2400;
            Configuration.IV_SecondContourOffset = 0.600000024f;
            // From here to the end, every value matches CreateDefaultProfile4, including
            // first-layer, support, bridge, raft, retraction and extruder settings.
            Configuration.EnableFirstLayer = true;
            Configuration.FL_ContourFeed = 0.0395999998f;
            Configuration.FL_ContourSpeed = 1200;
            Configuration.FL_InfillFeed = 0.0384f;
            Configuration.FL_InfillSpeed = 1200;
            Configuration.FL_InfillIncrement = 0.519999981f;
            Configuration.FL_InfillOffset = 0;
            Configuration.FL_SecondLayerLower = 0.0375f;
            Configuration.FL_SupportFeed = 0.0408f;
            Configuration.FL_ModelSpace = 0.200000003f;
            Configuration.EnableFirstLayerNoRaft = true;
            Configuration.FLNR_ContourFeed = 0.0277f;
            Configuration.FLNR_ContourSpeed = 1200;
            Configuration.FLNR_InfillFeed = 0.0307f;
            Configuration.FLNR_InfillSpeed = 1200;
            Configuration.FLNR_InfillIncrement = 0.519999981f;
            Configuration.FLNR_SupportFeed = 0.0244999994f;
            Configuration.SB_Feed = 0.0230000002f;
            Configuration.SB_Speed = 2400;
            Configuration.SB_InfillIncrement = 3;
            Configuration.SB_InfillOffset = 0.5f;
            Configuration.SB_InfillRotate = ((float)165);
            Configuration.SB_PyramidArea = 20;
            Configuration.SB_PyramidAngle = ((float)60);
            Configuration.SB_HorizontalSpace = ((float)0.6);
            Configuration.SB_VerticalSpaceTop = ((int)1);
            Configuration.SB_VerticalSpaceBottom = ((int)0);
            Configuration.SB_DefaultAngle = ((float)30);
            Configuration.SG_InfillFeed = ((float)0.0384);
            Configuration.SG_InfillSpeed = ((int)1500);
            Configuration.SG_InfillIncrement = ((float)0.816);
            Configuration.SG_InfillOffset = ((float)0.2);
            Configuration.SG_InfillRotate = ((float)75);
            Configuration.SG_EatSupportBase = ((float)0.2);
            Configuration.SG_Quantity = ((int)1);
            Configuration.SS_InfillFeed = ((float)0.031300001);
            Configuration.SS_InfillSpeed = ((int)2400);
            Configuration.SS_InfillIncrement = ((float)0.560000002);
            Configuration.SS_InfillOffset = ((float)0.280000001);
            Configuration.SS_InfillRotate = ((float)30);
            Configuration.SS_PrintContour = true;
            Configuration.SS_ContourFeed = ((float)0.031300001);
            Configuration.SS_ContourSpeed = ((int)2400);
            Configuration.SS_ContourOffset = ((float)0.200000003);
            Configuration.SS_Enlarge = ((int)2);
            Configuration.SS_Flood = ((int)2);
            Configuration.SS_Quantity = ((int)5);
            Configuration.SS_EatSupportBase = ((float)0.200000003);
            Configuration.SS_EatSupportGrid = ((float)0.200000003);
            Configuration.SS_AntiWarpingRing_Enable = false;
            Configuration.EnableBridge = true;
            Configuration.BR_MaxLength = ((float)15);
            Configuration.BR_InfillFeed = ((float)0.055);
            Configuration.BR_InfillSpeed = ((int)1500);
            Configuration.BR_InfillIncrement = ((float)0.96);
            Configuration.BR_Offset = ((float)0.48);
            Configuration.BR_Enlarge = ((float)0.768000007);
            // As in the other profiles, the raft groups are unchanged from the shared values.
            Configuration.EnableRaft = true;
            Configuration.RaftBaseDoubleContour = true;
            Configuration.RB_Feed = ((float)0.300000012);
            Configuration.RB_Speed = ((int)600);
            Configuration.RB_Increment = ((float)4);
            Configuration.RB_Offsets = ((float)1.29999995);
            Configuration.RB_InfillRotate = ((float)0);
            Configuration.RB_RG_Enlarge = ((float)9);
            Configuration.RB_Height = ((float)0.5);
            Configuration.RB_CleaningLineLength = ((float)60);
            Configuration.RB_RaftDefaultHeight = ((float)0.200000003);
            Configuration.R2_Feed = ((float)0.0700000003);
            Configuration.R2_Speed = ((int)2400);
            Configuration.R2_Quantity = ((int)1);
            Configuration.RG_Feed = ((float)0.0500000007);
            Configuration.RG_Speed = ((int)3000);
            Configuration.RG_Increment = ((float)1);
            Configuration.RG_InfillRotate = ((float)90);
            Configuration.RG_Quantity = ((int)2);
            Configuration.RS_Feed = ((float)0.0299999993);
            Configuration.RS_Speed = ((int)3000);
            Configuration.RS_Increment = ((float)0.400000006);
            Configuration.RS_InfillRotate = ((float)10);
            Configuration.RS_Enlarge = ((float)5);
            Configuration.RS_Quantity = ((int)3);
            Configuration.BRM_Feed = ((float)0.0700000003);
            Configuration.BRM_Speed = ((int)2400);
            Configuration.BRM_Increment = ((float)0.400000006);
            Configuration.BRM_Offset = ((float)0);
            Configuration.BRM_Quantity = ((int)3);
            // The retraction block is the shared one; R_Forward again exceeds R_Back by 0.005.
            Configuration.R_IdleMoveSpeed = ((int)7200);
            Configuration.R_MinLength = ((float)2);
            Configuration.R_ForceRetractionOnLayerChange = true;
            Configuration.R_Back = ((float)1.79999995);
            Configuration.R_BackSpeed = ((int)4800);
            Configuration.R_Forward = ((float)1.805);
            Configuration.R_ForwardSpeed = ((int)4800);
            Configuration.R_BackSupport = ((float)0);
            Configuration.R_BackSupportSpeed = ((int)0);
            Configuration.R_ForwardSupport = ((float)0);
            Configuration.R_ForwardSupportSpeed = ((int)0);
            Configuration.R_ForwardWasteTower = ((float)1.805);
            Configuration.R_ForwardSupportWasteTower = ((float)0);
            Configuration.R_LongJump = ((float)0);
            Configuration.R_LongJumpAdd = ((float)0);
            Configuration.R_ForwardIdle = ((float)0);
            Configuration.R_LiftZEnable = true;
            Configuration.R_LiftZMinLength = ((float)2);
            Configuration.R_LiftZHeight = ((float)0.200000003);
            Configuration.R_JumpLiftZ = ((float)0);
            Configuration.SeamZigZag = ((float)0.25);
            Configuration.InfillLineStart = false;
            Configuration.ContourEntranceAngle = ((float)-65);
            Configuration.ContourEntranceLength = ((float)0.400000006);
            Configuration.ContourEntranceFeed = ((float)0.0116000003);
            Configuration.ContourExitAngle = ((float)-125);
            Configuration.ContourExitLength = ((float)0.400000006);
            Configuration.ContourExitFeed = ((float)0.0116000003);
            Configuration.CutInfill = ((float)0);
            Configuration.CutContour = ((float)0.319999993);
            Configuration.CutContourStart = ((float)0);
            Configuration.CutContourSecond = ((float)0);
            Configuration.CutContourSecondStart = ((float)0);
            Configuration.CutContourSupport = ((float)0.159999996);
            Configuration.CutContourSupportStart = ((float)0.159999996);
            // Extruder switching stays off, and its retraction, purge and waste-tower values
            // repeat the baseline, including the 21.805 model purge.
            Configuration.ES_SwitchExtruder = false;
            Configuration.ES_ExtruderNrModel = ((int)0);
            Configuration.ES_ExtruderNrSupport = ((int)0);
            Configuration.ES_ExtruderNrRaftSurface = ((int)0);
            Configuration.ES_ExtruderNrRaft = ((int)0);
            Configuration.ES_RetractionBeforeChangeToModel = ((float)20);
            Configuration.ES_RetractionBeforeChangeToModelSpeed = ((int)480);
            Configuration.ES_PurgeAfterChangeToModel = ((float)21.8050003);
            Configuration.ES_PurgeAfterChangeToModelSpeed = ((int)480);
            Configuration.ES_RetractionBeforeChangeToSupport = ((float)20);
            Configuration.ES_RetractionBeforeChangeToSupportSpeed = ((int)480);
            Configuration.ES_PurgeAfterChangeToSupport = ((float)20);
            Configuration.ES_PurgeAfterChangeToSupportSpeed = ((int)480);
            Configuration.ES_SleepTimeBeforeBrushing = ((int)0);
            Configuration.ES_BrushingTimes = ((int)0);
            Configuration.ES_WasteTowerEnable = false;
            Configuration.ES_CoolingTower = false;
            Configuration.ES_WasteTowerSizeX = ((float)14);
            Configuration.ES_WasteTowerSizeY = ((float)14);
            Configuration.ES_WasteTowerCenterX = ((float)9);
            Configuration.ES_WasteTowerCenterY = ((float)142);
            Configuration.ES_WasteTowerOffset = ((float)0.75);
            Configuration.ES_WasteTowerSpeedModel = ((int)2000);
            Configuration.ES_WasteTowerSpeedSupport = ((int)2000);
            Configuration.ES_WasteTowerFeedModel = ((float)0.0408999994);
            Configuration.ES_WasteTowerFeedSupport = ((float)0.0408999994);
            Configuration.ES_SupportOffsetZ = 0;
            // SliceThickness 0.15 matches CreateDefaultProfile4, so the FL_SecondLayerLower of
            // 0.0375 above still equals a quarter of the layer height.
            Configuration.SliceThickness = ((float)0.150000006);
            Configuration.NozzleDiameter = ((float)0.400000006);
            
            // Like the other methods, it hands back a new, unvalidated instance on each call.
            return Configuration;
        }

        /// <summary>
        /// Builds the 0.2 SliceThickness profile. The shared globals, temperatures, fans, raft,
        /// retraction and extruder values match CreateDefaultProfile4, and the changes fall mainly
        /// on Feed values. Only two speeds differ: VD_InfillSpeed (1900) and SS_ContourSpeed
        /// (1800).
        /// </summary>
        public static Configuration CreateFastProfile5()
        {
            // The full list is again written out rather than derived from the baseline, so each
            // differing feed is a hand-set literal and not a computed factor.
            var Configuration = new Configuration();

            Configuration.InfillMinimalSegmentLength = 0.05f;
            Configuration.InfillMinimalSnakeLength = 0.2f;
            Configuration.SimplifyPolygonModel = 0.00625f;
            Configuration.SimplifyPolygonSupport = 0.0625f;
            Configuration.LayerMinTimeInfillSlow = 10;
            Configuration.PolygonMinTimeContourSlow = 3;
            Configuration.PolygonContourSlowRatio = 1.5f;
            Configuration.MinSpeedLimit = 300;
            Configuration.OffsetTopBottomGeneration = 0.25f;
            Configuration.PrintInternalContoursFirst = true;
            Configuration.AvoidHoles = 10;
            Configuration.AvoidHolesOffset = 0.4f;
            Configuration.LinearAdvanceKFactor = 0;
            Configuration.TempExtruder = 270;
            Configuration.SupportTempExtruder = 0;
            Configuration.TempBed = 60;
            Configuration.TempChamber = 60;
            Configuration.AutofanMinTime = 10;
            Configuration.AutofanMinTimeSpeed = 100;
            Configuration.AutofanMaxTime = 60;
            Configuration.AutofanMaxTimeSpeed = 0;
            Configuration.AutofanFixedEnabled = true;
            Configuration.AutofanFixedSpeed = 100;
            Configuration.VD_FanSpeed = 100;
            Configuration.VT_FanSpeed = 70;
            Configuration.VB_FanSpeed = 100;
            Configuration.FL_FanSpeed = 100;
            Configuration.SG_SS_FanSpeed = 100;
            Configuration.BR_FanSpeed = 100;
            Configuration.Raft_FanSpeed = 0;
            // Most feeds rise by factors near 1.3, close to but not always equal to 0.2 / 0.15 ≈
            // 1.33. For example, SL_ContourFeed goes from 0.0289 to 0.0377 (about 1.30) and
            // VD_ContourFeed from 0.0455 to 0.0598 (about 1.31), while VD_InfillFeed rises only
            // about 1.23 (0.0408 to 0.0503).
            Configuration.SL_ContourFeed = 0.0377f;
            Configuration.SL_ContourSpeed = 1000;
            Configuration.SL_ContourOffset = 0.219999999f;
            Configuration.ShrinkageCompensation = 0.219999999f;
            Configuration.NozzleOffsetHole = 0.300000012f;
            // VD_InfillSpeed 1900, VD_InfillIncrement 0.62 and VD_InfillOffset 0.34 are lower than
            // the baseline values (2000, 0.66, 0.36), and VD_ContourOffset is higher (0.36 against
            // 0.35).
            Configuration.VD_InfillFeed = 0.0503f;
            Configuration.VD_InfillSpeed = 1900;
            Configuration.VD_InfillIncrement = 0.620000005f;
            Configuration.VD_InfillOffset = 0.340000004f;
            Configuration.VD_InfillRotate = 45;
            Configuration.VD_PrintContour = true;
            Configuration.VD_ContourFeed = 0.0598f;
            Configuration.VD_ContourSpeed = 1800;
            Configuration.VD_ContourOffset = 0.360000014f;
            Configuration.VD_Enlarge = 2;
            // Only the VT feeds change in this group; the increments, offsets, rotation and
            // quantities match the baseline.
            Configuration.VT_InfillFeed = 0.0300999992f;
            Configuration.VT_InfillSpeed = 2000;
            Configuration.VT_InfillIncrement = 0.400000006f;
            Configuration.VT_InfillOffset = 0.200000003f;
            Configuration.VT_InfillRotate = 45;
            Configuration.VT_PrintContour = true;
            Configuration.VT_ContourFeed = 0.0456f;
            Configuration.VT_ContourSpeed = 2400;
            Configuration.VT_ContourOffset = 0.319999993f;
            Configuration.VT_Enlarge = 2;
            Configuration.VT_Quantity = 6;
            Configuration.VT_SurfaceQuantity = 4;
            // VTS_Feed 0.0421 no longer equals VT_ContourFeed 0.0456, unlike the baseline, where
            // both are 0.0348.
            Configuration.VTS_Feed = 0.0421f;
            Configuration.VTS_MaxWallThickness = 2.23f;
            // VB_InfillOffset 0.336 is the only VB offset that moves, and it is slightly below the
            // baseline 0.342; the VB feeds rise to 0.0377 and 0.044.
            Configuration.VB_InfillFeed = 0.0377f;
            Configuration.VB_InfillSpeed = 1200;
            Configuration.VB_InfillIncrement = 0.550000012f;
            Configuration.VB_InfillOffset = 0.336f;
            Configuration.VB_InfillRotate = 75;
            Configuration.VB_PrintContour = true;
            Configuration.VB_InfillConnectors = true;
            Configuration.VB_ContourFeed = 0.0439999998f;
            Configuration.VB_ContourSpeed = 1200;
            Configuration.VB_ContourOffset = 0.230000004f;
            Configuration.VB_Enlarge = 2;
            Configuration.VB_Quantity = 4;
            Configuration.VB_SurfaceQuantity = 1;
            Configuration.VS_Enable = true;
            // VS_Feed 0.0301 is the only VS value that differs from the baseline 0.0232.
            Configuration.VS_Feed = 0.0301f;
            Configuration.VS_Speed = 2400;
            Configuration.VS_Increment = 0.400000006f;
            Configuration.VS_Offset = 0.180000007f;
            Configuration.VS_MinSegmentLength = 0.200000003f;
            Configuration.VS_MinSnakeLength = 0.600000024f;
            Configuration.VS_MaxWallThickness = 3.13f;
            // The IV group keeps the baseline offsets and IV_InfillIncrement 1 and changes only
            // its three feeds: contours rise to 0.044 and infill to 0.0661.
            Configuration.IV_ContourFeed = 0.0439999998f;
            Configuration.IV_ContourSpeed = 1500;
            Configuration.IV_ContourOffset = 0.349999994f;
            Configuration.IV_InfillFeed = 0.0660999985f;
            Configuration.IV_InfillSpeed = 3000;
            Configuration.IV_InfillIncrement = 1;
            Configuration.IV_InfillOffset = 0.62f;
            Configuration.IV_InfillRotate = 45;
            Configuration.IV_PrintSecondContour = true;
            Configuration.IV_SecondContourFeed = 0.0439999998f;
            Configuration.IV_SecondContourSpeed = 2400;
            Configuration.IV_SecondContourOffset = 0.600000024f;
            // The first-layer group changes more than feeds: FL_InfillIncrement rises from 0.52 to
            // 0.57 and FL_ModelSpace from 0.2 to 0.29.
            Configuration.EnableFirstLayer = true;
            Configuration.FL_ContourFeed = 0.0535f;
            Configuration.FL_ContourSpeed = 1200;
            Configuration.FL_InfillFeed = 0.0487999991f;
            Configuration.FL_InfillSpeed = 1200;
            Configuration.FL_InfillIncrement = 0.569999993f;
            Configuration.FL_InfillOffset = 0;
            // 0.05 is a quarter of this profile's SliceThickness of 0.2, keeping the same
            // one-quarter relation the other profiles have with 0.15.
            Configuration.FL_SecondLayerLower = 0.0500000007f;
            Configuration.FL_SupportFeed = 0.0535f;
            Configuration.FL_ModelSpace = 0.289999992f;
            // FLNR_InfillIncrement rises with FL_InfillIncrement to 0.569999993, so the two still
            // share one literal.
            Configuration.EnableFirstLayerNoRaft = true;
            Configuration.FLNR_ContourFeed = 0.0374f;
            Configuration.FLNR_ContourSpeed = 1200;
            Configuration.FLNR_InfillFeed = 0.0390000008f;
            Configuration.FLNR_InfillSpeed = 1200;
            Configuration.FLNR_InfillIncrement = 0.569999993f;
            Configuration.FLNR_SupportFeed = 0.0321000004f;
            // SB_Feed 0.0298 is the only change in the SB group.
            Configuration.SB_Feed = 0.0298000006f;
            Configuration.SB_Speed = 2400;
            Configuration.SB_InfillIncrement = 3;
            Configuration.SB_InfillOffset = 0.5f;
            Configuration.SB_InfillRotate = ((float)165);
            Configuration.SB_PyramidArea = 20;
            Configuration.SB_PyramidAngle = ((float)60);
            Configuration.SB_HorizontalSpace = ((float)0.6);
            Configuration.SB_VerticalSpaceTop = ((int)1);
            Configuration.SB_VerticalSpaceBottom = ((int)0);
            Configuration.SB_DefaultAngle = ((float)30);
            // SG_InfillFeed 0.0503 here equals this profile's VD_InfillFeed, but nothing ties
            // them, so changing one leaves the other as it is.
            Configuration.SG_InfillFeed = ((float)0.0503);
            Configuration.SG_InfillSpeed = ((int)1500);
            Configuration.SG_InfillIncrement = ((float)0.816);
            Configuration.SG_InfillOffset = ((float)0.2);
            Configuration.SG_InfillRotate = ((float)75);
            Configuration.SG_EatSupportBase = ((float)0.2);
            Configuration.SG_Quantity = ((int)1);
            // SS_InfillFeed and SS_ContourFeed now differ (0.0409 against 0.0472), and
            // SS_ContourSpeed drops to 1800, one of only two speeds this profile changes.
            Configuration.SS_InfillFeed = ((float)0.0408999994);
            Configuration.SS_InfillSpeed = ((int)2400);
            Configuration.SS_InfillIncrement = ((float)0.560000002);
            Configuration.SS_InfillOffset = ((float)0.280000001);
            Configuration.SS_InfillRotate = ((float)30);
            Configuration.SS_PrintContour = true;
            Configuration.SS_ContourFeed = ((float)0.0472);
            Configuration.SS_ContourSpeed = ((int)1800);
            Configuration.SS_ContourOffset = ((float)0.200000003);
            Configuration.SS_Enlarge = ((int)2);
            Configuration.SS_Flood = ((int)2);
            Configuration.SS_Quantity = ((int)5);
            Configuration.SS_EatSupportBase = ((float)0.200000003);
            Configuration.SS_EatSupportGrid = ((float)0.200000003);
            Configuration.SS_AntiWarpingRing_Enable = false;
            Configuration.EnableBridge = true;
            Configuration.BR_MaxLength = ((float)15);
            // BR_InfillFeed 0.0725 is about 1.32 times the baseline 0.055; the BR geometry values
            // stay the same.
            Configuration.BR_InfillFeed = ((float)0.0725);
            Configuration.BR_InfillSpeed = ((int)1500);
            Configuration.BR_InfillIncrement = ((float)0.96);
            Configuration.BR_Offset = ((float)0.48);
            Configuration.BR_Enlarge = ((float)0.768000007);
            // Raft values match the other profiles exactly, so the thicker layer does not affect
            // raft building as set up here.
            Configuration.EnableRaft = true;
            Configuration.RaftBaseDoubleContour = true;
            Configuration.RB_Feed = ((float)0.300000012);
            Configuration.RB_Speed = ((int)600);
            Configuration.RB_Increment = ((float)4);
            Configuration.RB_Offsets = ((float)1.29999995);
            Configuration.RB_InfillRotate = ((float)0);
            Configuration.RB_RG_Enlarge = ((float)9);
            Configuration.RB_Height = ((float)0.5);
            Configuration.RB_CleaningLineLength = ((float)60);
            Configuration.RB_RaftDefaultHeight = ((float)0.200000003);
            Configuration.R2_Feed = ((float)0.0700000003);
            Configuration.R2_Speed = ((int)2400);
            Configuration.R2_Quantity = ((int)1);
            Configuration.RG_Feed = ((float)0.0500000007);
            Configuration.RG_Speed = ((int)3000);
            Configuration.RG_Increment = ((float)1);
            Configuration.RG_InfillRotate = ((float)90);
            Configuration.RG_Quantity = ((int)2);
            Configuration.RS_Feed = ((float)0.0299999993);
            Configuration.RS_Speed = ((int)3000);
            Configuration.RS_Increment = ((float)0.400000006);
            Configuration.RS_InfillRotate = ((float)10);
            Configuration.RS_Enlarge = ((float)5);
            Configuration.RS_Quantity = ((int)3);
            Configuration.BRM_Feed = ((float)0.0700000003);
            Configuration.BRM_Speed = ((int)2400);
            Configuration.BRM_Increment = ((float)0.400000006);
            Configuration.BRM_Offset = ((float)0);
            Configuration.BRM_Quantity = ((int)3);
            // Retraction and Z-lift values are shared with the other two profiles.
            Configuration.R_IdleMoveSpeed = ((int)7200);
            Configuration.R_MinLength = ((float)2);
            Configuration.R_ForceRetractionOnLayerChange = true;
            Configuration.R_Back = ((float)1.79999995);
            Configuration.R_BackSpeed = ((int)4800);
            Configuration.R_Forward = ((float)1.805);
            Configuration.R_ForwardSpeed = ((int)4800);
            Configuration.R_BackSupport = ((float)0);
            Configuration.R_BackSupportSpeed = ((int)0);
            Configuration.R_ForwardSupport = ((float)0);
            Configuration.R_ForwardSupportSpeed = ((int)0);
            Configuration.R_ForwardWasteTower = ((float)1.805);
            Configuration.R_ForwardSupportWasteTower = ((float)0);
            Configuration.R_LongJump = ((float)0);
            Configuration.R_LongJumpAdd = ((float)0);
            Configuration.R_ForwardIdle = ((float)0);
            Configuration.R_LiftZEnable = true;
            Configuration.R_LiftZMinLength = ((float)2);
            Configuration.R_LiftZHeight = ((float)0.200000003);
            Configuration.R_JumpLiftZ = ((float)0);
            Configuration.SeamZigZag = ((float)0.25);
            Configuration.InfillLineStart = false;
            Configuration.ContourEntranceAngle = ((float)-65);
            Configuration.ContourEntranceLength = ((float)0.400000006);
            // Entrance and exit feeds rise together from 0.0116 to 0.0151, about 1.30 times, while
            // lengths and angles are unchanged.
            Configuration.ContourEntranceFeed = ((float)0.0151000004);
            Configuration.ContourExitAngle = ((float)-125);
            Configuration.ContourExitLength = ((float)0.400000006);
            Configuration.ContourExitFeed = ((float)0.0151000004);
            Configuration.CutInfill = ((float)0);
            Configuration.CutContour = ((float)0.319999993);
            Configuration.CutContourStart = ((float)0);
            Configuration.CutContourSecond = ((float)0);
            Configuration.CutContourSecondStart = ((float)0);
            Configuration.CutContourSupport = ((float)0.159999996);
            Configuration.CutContourSupportStart = ((float)0.159999996);
            // Extruder switching remains off, and its retraction and purge amounts, including the
            // 21.805 model purge, equal the baseline.
            Configuration.ES_SwitchExtruder = false;
            Configuration.ES_ExtruderNrModel = ((int)0);
            Configuration.ES_ExtruderNrSupport = ((int)0);
            Configuration.ES_ExtruderNrRaftSurface = ((int)0);
            Configuration.ES_ExtruderNrRaft = ((int)0);
            Configuration.ES_RetractionBeforeChangeToModel = ((float)20);
            Configuration.ES_RetractionBeforeChangeToModelSpeed = ((int)480);
            Configuration.ES_PurgeAfterChangeToModel = ((float)21.8050003);
            Configuration.ES_PurgeAfterChangeToModelSpeed = ((int)480);
            Configuration.ES_RetractionBeforeChangeToSupport = ((float)20);
            Configuration.ES_RetractionBeforeChangeToSupportSpeed = ((int)480);
            Configuration.ES_PurgeAfterChangeToSupport = ((float)20);
            Configuration.ES_PurgeAfterChangeToSupportSpeed = ((int)480);
            Configuration.ES_SleepTimeBeforeBrushing = ((int)0);
            Configuration.ES_BrushingTimes = ((int)0);
            Configuration.ES_WasteTowerEnable = false;
            Configuration.ES_CoolingTower = false;
            Configuration.ES_WasteTowerSizeX = ((float)14);
            Configuration.ES_WasteTowerSizeY = ((float)14);
            Configuration.ES_WasteTowerCenterX = ((float)9);
            Configuration.ES_WasteTowerCenterY = ((float)142);
            Configuration.ES_WasteTowerOffset = ((float)0.75);
            Configuration.ES_WasteTowerSpeedModel = ((int)2000);
            Configuration.ES_WasteTowerSpeedSupport = ((int)2000);
            // Both waste-tower feeds become 0.0497 (from 0.0409), about 1.22 times, the smallest
            // feed increase in this profile.
            Configuration.ES_WasteTowerFeedModel = ((float)0.0496999994);
            Configuration.ES_WasteTowerFeedSupport = ((float)0.0496999994);
            Configuration.ES_SupportOffsetZ = 0;
            // 0.2 is the setting that defines this profile; the per-group feeds and
            // FL_SecondLayerLower above were set to go with it by hand and do not update if it
            // changes.
            Configuration.SliceThickness = ((float)0.200000003);
            Configuration.NozzleDiameter = ((float)0.400000006);
            
            // Returns the newly built instance, with no reference kept by the factory.
            return Configuration;
        }

    }
}
