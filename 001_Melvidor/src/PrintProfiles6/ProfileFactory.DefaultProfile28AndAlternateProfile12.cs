/*
 * Supplies two hard-coded print profiles for ProfileFactory: each static method creates a
 * Configuration, assigns a long run of literal values to its properties and returns it, with no
 * inputs, branches or shared state. The two methods are parallel copies that assign the same
 * properties to the same values, except IV_InfillIncrement, which is 1.0f in
 * CreateDefaultProfile28 and 0.0f in CreateAlternateProfile12. The alternate also sets the FL,
 * SG_SS, BR and Raft fan speeds before the fixed-fan pair rather than after the other per-feature
 * fan speeds. Because nothing links the copies, a change meant for both must be made twice. Any
 * property left unassigned keeps whatever the Configuration constructor gives it.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {


        /// <summary>
        /// Builds a new Configuration on every call and fills it property by property; nothing is
        /// cached, so each call returns a separate object.
        /// </summary>
        public static Configuration CreateDefaultProfile28()
        {
            Configuration Obj = new Configuration();
        #region Init parameters

            

            // Each value is its own literal; values that look related are not computed from one
            // another. For example, SimplifyPolygonSupport 0.09375 is ten times
            // SimplifyPolygonModel 0.009375, but editing one leaves the other unchanged.
            Obj.InfillMinimalSegmentLength = 0.05f;
            Obj.InfillMinimalSnakeLength = 0.2f;
            Obj.SimplifyPolygonModel = 0.009375f;
            Obj.SimplifyPolygonSupport = 0.09375f;
            Obj.LayerMinTimeInfillSlow = 10;
            Obj.PolygonMinTimeContourSlow = (float)3.0;
            // The (float)3.0 style and the f-suffix style used elsewhere give identical float
            // values, because a cast of a constant is evaluated at compile time, so either form is
            // fine when editing.
            Obj.PolygonContourSlowRatio = (float)0.8;
            Obj.MinSpeedLimit = 1200;
            Obj.ShiftToGenerateTop = (float)0.3;
            Obj.ShiftToGenerateBottom = (float)0.08;
            Obj.ShiftToGenerateBottomDef = (float)0.3;
            Obj.AvoidHoles = (float)0.0;
            Obj.AvoidHolesOffset = (float)0.4;
            Obj.LinearAdvanceKFactorModel = 0;
            Obj.LinearAdvanceKFactorSupport = 0;
            Obj.MinContoursSegmentLength = (float)0.34;
            Obj.MinContoursSegmentFeedRatio = (float)1.15;
            // All three ModelAutoScaleFactor axes get the same 100.0f; changing one alone makes
            // the axes differ.
            Obj.ModelAutoScaleFactorX = 100.0f;
            Obj.ModelAutoScaleFactorY = 100.0f;
            Obj.ModelAutoScaleFactorZ = 100.0f;
            Obj.TempExtruder = 240;
            // SupportTempExtruder is 0 rather than a copy of TempExtruder's 240; the code that
            // reads it decides what 0 means.
            Obj.SupportTempExtruder = 0;
            Obj.TempBed = 30;
           
            // AutofanMinTime/MaxTime (10, 60) and their speeds (100, 0) are set as two separate
            // points; nothing here checks that MinTime stays below MaxTime.
            Obj.AutofanMinTime = 10; //sec
            Obj.AutofanMinTimeSpeed = 100; //%
            Obj.AutofanMaxTime = 60; //sec
            Obj.AutofanMaxTimeSpeed = 0; //%
            Obj.AutofanFixedEnabled = true;
            Obj.AutofanFixedSpeed = 100; //%

            Obj.FiltrationFanSpeed = 0.0f;

            // Per-feature fan speeds take only the values 0 or 100: VDB, VT and Raft get 0, while
            // VDT, VB, FL, SG_SS and BR get 100.
            Obj.VDB_FanSpeed = 0;
            Obj.VDT_FanSpeed = 100;
            Obj.VT_FanSpeed = 0;
            Obj.VB_FanSpeed = 100;
            Obj.FL_FanSpeed = 100;
            Obj.SG_SS_FanSpeed = 100;
            Obj.BR_FanSpeed = 100;
            Obj.Raft_FanSpeed = 0;
            
            // SL_ContourOffset 0.22, SL_InnerContourOffset 0.44 and SL_BottomContourShift 0.88 are
            // 1, 2 and 4 times 0.22, and ShrinkageCompensation and SL_OverhangingContourShift also
            // equal 0.22. All are separate literals, so moving the outer offset does not move the
            // rest.
            Obj.SL_ContourQuantity = 3;
            Obj.SL_PrintContoursFromOutside = true;
            // SL_ContourFeed 0.0363 matches ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport
            // near the end, again as independent literals.
            Obj.SL_ContourFeed = 0.0363f;
            Obj.SL_ContourSpeed = 1500;
            Obj.SL_ContourOffset = 0.22f;

            Obj.ShrinkageCompensation = 0.22f;

            Obj.SL_InnerContourFeed = 0.036f;
            Obj.SL_InnerContourSpeed = 1800;
            Obj.SL_InnerContourOffset = 0.44f;
            Obj.SL_OverhangingContourShift = 0.22f;
            Obj.SL_OverhangingContoursFeedRatio = 1.2f;
            Obj.SL_BottomContourShift = 0.88f;
            Obj.SL_BottomContourFeedRatio = 0.95f;
            Obj.NozzleOffsetHole = 0.25f;

            // Of the VDB, VDT, VT and VB groups, only VDB is given PrintContour and Contour
            // fields. Its contour feed repeats its infill feed of 0.0563, which is also
            // VDT_InfillFeed.
            Obj.VDB_InfillFeed = 0.0563f;
            Obj.VDB_InfillSpeed = 4800;
            Obj.VDB_InfillIncrement = 0.57f;
            Obj.VDB_InfillOffset = 0.0f;
            // Infill rotations across the profile are 45 for VDB, VDT, VT and IV; 75 for VB and
            // SG; 30 for SS; 165 for SB; 0 for RB; 90 for RG; and 10 for RS.
            Obj.VDB_InfillRotate = 45;
            Obj.VDB_InfillConnectors = true;
            Obj.VDB_PrintContour = true;
            Obj.VDB_ContourFeed = 0.0563f;
            Obj.VDB_ContourSpeed = 3600;
            Obj.VDB_ContourOffset = 0.36f;
            Obj.VDB_Enlarge = 2;

            Obj.VDT_InfillFeed = 0.0563f;
            Obj.VDT_InfillSpeed = 3600;
            Obj.VDT_InfillIncrement = 0.59f;
            Obj.VDT_InfillOffset = 0.22f;
            Obj.VDT_InfillRotate = 45;
            Obj.VDT_InfillConnectors = true;

            Obj.VT_InfillFeed = 0.0304f;
            Obj.VT_InfillSpeed = 3600;
            Obj.VT_InfillIncrement = 0.3571f;
            Obj.VT_InfillOffset = 0.0816f;
            Obj.VT_InfillRotate = 45;
            Obj.VT_InfillConnectors = true;
            Obj.VT_Enlarge = 2;
            // VT_Quantity 4 pairs with VT_SurfaceQuantity 2, and VB_Quantity 3 with
            // VB_SurfaceQuantity 1. In both groups the surface count is set below the total count,
            // but nothing here enforces that ordering.
            Obj.VT_Quantity = 4;
            Obj.VT_SurfaceQuantity = 2;
            // VT_InfillSmallMinWidth 0.099 repeats the MinSmallWidth used by the VS, VBS and VTS
            // groups below.
            Obj.VT_InfillSmallMinWidth = 0.099f;
            Obj.VT_InfillSmallMinLength = 1.0f;

            Obj.VB_InfillFeed = 0.033f;
            Obj.VB_InfillSpeed = 2400;
            Obj.VB_InfillIncrement = 0.52f;
            Obj.VB_InfillOffset = 0.0f;
            Obj.VB_InfillRotate = 75;
            Obj.VB_InfillConnectors = true;
            Obj.VB_Enlarge = 2;
            Obj.VB_Quantity = 3;
            Obj.VB_SurfaceQuantity = 1;

            // The VS, VBS and VTS groups each give a width range of 0.099 to 0.88 paired with a
            // feed range. VBS starts its feed at 0.03 where VS and VTS start at 0.01, and the
            // three max feeds differ: 0.0796, 0.043 and 0.0829.
            Obj.VS_Enable = true;
            Obj.VS_MinSmallWidth = 0.099f;
            Obj.VS_MinSmallFeed = 0.01f;
            Obj.VS_MaxSmallWidth = 0.88f;
            Obj.VS_MaxSmallFeed = 0.0796f;
            Obj.VS_MinOneLineWidth = 0.3f;
            Obj.VS_MinSnakeLength = 0.6f;
            Obj.VS_Old_Increment = 0.4f;
            Obj.VS_Old_Offset = 0.18f;
            Obj.VS_Old_MinSegmentLength = 0.2f;
            Obj.VS_Old_Feed = 0.0362f;
            Obj.VBS_MinSmallWidth = 0.099f;
            Obj.VBS_MinSmallFeed = 0.03f;
            Obj.VBS_MaxSmallWidth = 0.88f;
            Obj.VBS_MaxSmallFeed = 0.043f;
            Obj.VTS_MinSmallWidth = 0.099f;
            Obj.VTS_MinSmallFeed = 0.01f;
            Obj.VTS_MaxSmallWidth = 0.88f;
            Obj.VTS_MaxSmallFeed = 0.0829f;

            Obj.IV_InfillFeed = 0.0497f;
            Obj.IV_InfillSpeed = 5400;
            // This is the one assignment that differs from CreateAlternateProfile12, which writes
            // 0.0f here. Copying the other method's block wholesale would overwrite this 1.0f.
            Obj.IV_InfillIncrement = 1.0f;
            Obj.IV_InfillOffset = 0.24f;
            Obj.IV_InfillRotate = 45;
            Obj.IV_InfillConnectors = true;
            Obj.IV_InfillStartAdd = 0.0f;
            Obj.IV_InfillEndAdd = 0.0f;

            // The FL and FLNR blocks mirror each other and both are enabled. Speeds (1500), inner
            // contour offset (0.44) and infill increment (0.5) match, while each FLNR feed is
            // lower: contour 0.0331 vs 0.0413, infill 0.0304 vs 0.038, support 0.0264 vs 0.044.
            Obj.EnableFirstLayer = true;
            Obj.FL_ContourFeed = 0.0413f;
            Obj.FL_ContourSpeed = 1500;
            Obj.FL_InnerContourOffset = 0.44f;
            Obj.FL_InfillFeed = 0.038f;
            Obj.FL_InfillSpeed = 1500;
            Obj.FL_InfillIncrement = 0.5f;
            Obj.FL_InfillOffset = 0.0f;
            // FL_SecondLayerLower, FL_InfillIncrementSupportRatio and FL_ModelSpace have no FLNR
            // counterpart. FL_ModelSpace 0.28 equals RB_Height below, as a separate literal.
            Obj.FL_SecondLayerLower = 0.05f;
            Obj.FL_SupportFeed = 0.044f;
            Obj.FL_InfillIncrementSupportRatio = 1.5f;
            Obj.FL_ModelSpace = 0.28f;
            Obj.EnableFirstLayerNoRaft = true;
            Obj.FLNR_ContourFeed = 0.0331f;
            Obj.FLNR_ContourSpeed = 1500;
            Obj.FLNR_InnerContourOffset = 0.44f;
            Obj.FLNR_InfillFeed = 0.0304f;
            Obj.FLNR_InfillSpeed = 1500;
            Obj.FLNR_InfillIncrement = 0.5f;
            Obj.FLNR_InfillOffset = 0.2f;
            Obj.FLNR_SupportFeed = 0.0264f;

            // SB_Feed 0.0264 repeats FLNR_SupportFeed above; the SB vertical spacing is
            // asymmetric, with Top 1 and Bottom 0.
            Obj.SB_Feed = 0.0264f;
            Obj.SB_Speed = 6000;
            Obj.SB_InfillIncrement = 3.0f;
            Obj.SB_InfillOffset = 0.5f;
            Obj.SB_InfillRotate = 165;
            Obj.SB_PyramidArea = 20.0f;
            Obj.SB_PyramidAngle = 60f;
            Obj.SB_HorizontalSpace = 0.6f;
            Obj.SB_HorizontalSpaceOverhang = 0.4f;
            Obj.SB_VerticalSpaceTop = 1;
            Obj.SB_VerticalSpaceBottom = 0;
            Obj.SB_DefaultAngle = 30;
            Obj.SB_MinWidth = 0.8f;
            Obj.SB_MinArea = 1.0f;
            Obj.SB_MaxUnsupportedOverhangShift = 0.69f;

            // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid all get 0.2f.
            Obj.SG_InfillFeed = 0.0596f;
            Obj.SG_InfillSpeed = 6000;
            Obj.SG_InfillIncrement = 0.912f;
            Obj.SG_InfillOffset = 0.2f;
            Obj.SG_InfillRotate = 75;
            Obj.SG_EatSupportBase = 0.2f;
            Obj.SG_Quantity = 1;

            // SS_InfillFeed, SS_ContourFeed and SS_SmallMaxFeed all carry 0.0314, and
            // SS_SmallMaxWidth 0.42 equals SS_InfillIncrement. Each is its own literal, so they
            // must be kept in step by hand if that is wanted.
            Obj.SS_InfillFeed = 0.0314f;
            Obj.SS_InfillSpeed = 3600;
            Obj.SS_InfillIncrement = 0.42f;
            Obj.SS_InfillOffset = 0;
            Obj.SS_InfillRotate = 30;
            Obj.SS_PrintContour = true;
            Obj.SS_ContourFeed = 0.0314f;
            Obj.SS_ContourSpeed = 3600;
            Obj.SS_ContourOffset = 0.2f;
            Obj.SS_ContourQuantity = 1;
            Obj.SS_Enlarge = 2;
            Obj.SS_Flood = 0.8f;
            Obj.SS_Quantity = 3;
            Obj.SS_SmallMinFeed = 0.01f;
            Obj.SS_SmallMaxFeed = 0.0314f;
            Obj.SS_SmallMinWidth = 0.149f;
            Obj.SS_SmallMaxWidth = 0.42f;
            Obj.SS_EatSupportBase = 0.2f;
            Obj.SS_EatSupportGrid = 0.2f;
            // The anti-warping ring and SBT are both switched off, while bridges and the raft
            // further down are switched on.
            Obj.SS_AntiWarpingRing_Enable = false;

            Obj.SBT_Enabled = false;

            Obj.EnableBridge = true;
            Obj.BR_MaxLength = 31.0f;
            Obj.BR_InfillFeed = 0.036f;
            // BR_InfillSpeed 900 sits below MinSpeedLimit 1200 set near the top; how the two
            // interact is decided where they are read.
            Obj.BR_InfillSpeed = 900;
            Obj.BR_InfillIncrement = 0.32f;
            Obj.BR_Offset = 0.238f;
            // BR_Enlarge 0.3808 is numerically 1.6 times BR_Offset 0.238, but both are literals,
            // so editing BR_Offset leaves it unchanged.
            Obj.BR_Enlarge = (float)0.3808;
            Obj.BR_BridgeContourFeedRatio = 1.0f;
            Obj.BR_BridgeContourSpeed = 1500;
            Obj.BR_BridgeSmallFeedRatio = 1.0f;
            Obj.BR_BridgeSmallSpeed = 1200;

            // RB_Height 0.28 differs from RB_RaftDefaultHeight 0.2, which equals SliceThickness at
            // the end. RB_RG_Enlarge 5 and RS_Enlarge 5.0f are the same value written as int and
            // float literals.
            Obj.EnableRaft = true;
            Obj.RaftBaseDoubleContour = true;
            Obj.RB_Feed = 0.3f;
            Obj.RB_Speed = 1200;
            Obj.RB_Increment = 4.0f;
            Obj.RB_Offsets = 1.3f;
            Obj.RB_InfillRotate = 0.0f;
            Obj.RB_RG_Enlarge = 5;
            Obj.RB_Height = 0.28f;
            Obj.RB_CleaningLineLength = 60f;
            Obj.RB_RaftDefaultHeight = 0.2f;
            Obj.R2_Feed = 0.07f;
            Obj.R2_Speed = 6000;
            // Layer counts in the raft stack are 1 for R2 and RG and 2 for RS and BRM.
            Obj.R2_Quantity = 1;
            Obj.RG_Feed = 0.05f;
            Obj.RG_Speed = 5400;
            Obj.RG_Increment = 1f;
            Obj.RG_InfillRotate = 90;
            Obj.RG_Quantity = 1;
            Obj.RS_Feed = 0.035f;
            Obj.RS_Speed = 6000;
            Obj.RS_Increment = 0.4f;
            Obj.RS_InfillRotate = 10;
            Obj.RS_Enlarge = 5.0f;
            Obj.RS_Quantity = 2;
            Obj.BRM_Feed = 0.05f;
            Obj.BRM_Speed = 4800;
            Obj.BRM_Increment = (float)0.4;
            Obj.BRM_Offset = (float)0.25;
            Obj.BRM_Quantity = 2;
            // R_Back, R_Forward and R_ForwardWasteTower all get 1.8, and the back and forward
            // speeds both get 4800, while every support-side retraction amount and speed is 0.
            Obj.R_IdleMoveSpeed = 12000; //mm/min
            Obj.R_MinLength = (float)2.0; //mm
            Obj.R_ForceRetractionOnLayerChange = true;
            Obj.R_Back = (float)1.8; //mm
            Obj.R_BackSpeed = 4800; //mm/min
            Obj.R_Forward = (float)1.8;
            Obj.R_ForwardSpeed = 4800; //mm/min
            Obj.R_BackSupport = 0.0f; //mm
            Obj.R_BackSupportSpeed = 0;
            Obj.R_ForwardSupport = 0.0f;
            Obj.R_ForwardSupportSpeed = 0;
            Obj.R_ForwardWasteTower = (float)1.8;
            Obj.R_ForwardSupportWasteTower = 0.0f;
            // The long-jump additions and the idle forward amount are all zero, so they add
            // nothing on top of the plain values above.
            Obj.R_LongJump = (float)0.0; //mm
            Obj.R_LongJumpAdd = (float)0.0; //mm
            Obj.R_ForwardIdle = (float)0.0;

            // Z lift is enabled with a 5.0 minimum length and a 0.2 height, while R_JumpLiftZ
            // stays at 0.0.
            Obj.R_LiftZEnable = true;
            Obj.R_LiftZMinLength = 5.0f;
            Obj.R_LiftZHeight = 0.2f;
            Obj.R_JumpLiftZ = 0.0f;

            // Entrance and exit lengths are both 0.4, the same as NozzleDiameter, with both feeds
            // 0. Each CutContour value pairs with a Start value of the same size (0.16, 0.08,
            // 0.16), and the second pair is half the first.
            Obj.SeamZigZag = 0.25f;
            Obj.ContourEntranceLength = 0.4f;
            Obj.ContourEntranceFeed = 0f;
            Obj.ContourExitLength = 0.4f;
            Obj.ContourExitFeed = 0f;
            Obj.CutContour = 0.16f; //mm
            Obj.CutContourStart = 0.16f;
            Obj.CutContourSecond = 0.08f; //mm
            Obj.CutContourSecondStart = 0.08f;
            Obj.CutContourSupport = 0.16f;
            Obj.CutContourSupportStart = 0.16f;

            Obj.SeamAvoidOverhangsShift = 0.085f;

            Obj.CutInfillPushContoursEnabled = false;

            // All five ES_ExtruderNr fields are 0, so model, support and each raft part name the
            // same index.
            Obj.ES_ExtruderNrModel = 0;
            Obj.ES_ExtruderNrSupport = 0;
            Obj.ES_ExtruderNrRaftLastGrid = 0;
            Obj.ES_ExtruderNrRaftSurface = 0;
            Obj.ES_ExtruderNrRaft = 0;              // support or raft or soft raft
            Obj.ES_CoolingTower = false;
            Obj.ES_WasteTowerSizeX = (float)40.0;
            Obj.ES_WasteTowerSizeY = (float)16.0;
            Obj.ES_WasteTowerCenterX = (float)175.0;
            Obj.ES_WasteTowerCenterY = (float)187.0;
            Obj.ES_WasteTowerOffset = (float)0.44;
            // Waste-tower speed (2000) and feed (0.0363) are identical for model and support;
            // ES_WasteTowerOffset 0.44 matches SL_InnerContourOffset as an independent literal.
            Obj.ES_WasteTowerSpeedModel = 2000;
            Obj.ES_WasteTowerSpeedSupport = 2000;
            Obj.ES_WasteTowerFeedModel = (float)0.0363;
            Obj.ES_WasteTowerFeedSupport = (float)0.0363;

            // SliceThickness and NozzleDiameter are set last, and no value above is computed from
            // them, so changing either leaves every width, offset and feed in this method as
            // written.
            Obj.SliceThickness = 0.2f;
            Obj.NozzleDiameter = 0.4f;
            #endregion
            // Returns the filled instance; the method takes no input and has no failure path of
            // its own.
            return Obj;
        }

        /// <summary>
        /// Returns a fresh Configuration on each call, built entirely from its own literals with no
        /// call into CreateDefaultProfile28.
        /// </summary>
        public static Configuration CreateAlternateProfile12()
        {
            Configuration Obj = new Configuration();
            #region Print configuration
            
            // This global block repeats the default profile's values one for one, from polygon
            // simplification through temperatures.
            Obj.InfillMinimalSegmentLength = 0.05f;
            Obj.InfillMinimalSnakeLength = 0.2f;
            Obj.SimplifyPolygonModel = 0.009375f;
            Obj.SimplifyPolygonSupport = 0.09375f;
            Obj.LayerMinTimeInfillSlow = 10;
            Obj.PolygonMinTimeContourSlow = (float)3.0;
            Obj.PolygonContourSlowRatio = (float)0.8;
            Obj.MinSpeedLimit = 1200;
            Obj.ShiftToGenerateTop = (float)0.3;
            Obj.ShiftToGenerateBottom = (float)0.08;
            Obj.ShiftToGenerateBottomDef = (float)0.3;
            Obj.AvoidHoles = (float)0.0;
            Obj.AvoidHolesOffset = (float)0.4;
            Obj.LinearAdvanceKFactorModel = 0;
            Obj.LinearAdvanceKFactorSupport = 0;
            Obj.MinContoursSegmentLength = (float)0.34;
            Obj.MinContoursSegmentFeedRatio = (float)1.15;
            Obj.ModelAutoScaleFactorX = 100.0f;
            Obj.ModelAutoScaleFactorY = 100.0f;
            Obj.ModelAutoScaleFactorZ = 100.0f;
            Obj.TempExtruder = 240;
            Obj.SupportTempExtruder = 0;
            Obj.TempBed = 30;

            Obj.AutofanMinTime = 10; //sec
            Obj.AutofanMinTimeSpeed = 100; //%
            Obj.AutofanMaxTime = 60; //sec
            Obj.AutofanMaxTimeSpeed = 0; //%
            // These four fan speeds match the default's values (FL, SG_SS and BR at 100, Raft at
            // 0); only their position in the list differs.
            Obj.FL_FanSpeed = 100;
            Obj.SG_SS_FanSpeed = 100;
            Obj.BR_FanSpeed = 100;
            Obj.Raft_FanSpeed = 0;
            Obj.AutofanFixedEnabled = true;
            Obj.AutofanFixedSpeed = 100; //%
            
            Obj.FiltrationFanSpeed = 0.0f;

            Obj.VDB_FanSpeed = 0;
            Obj.VDT_FanSpeed = 100;
            Obj.VT_FanSpeed = 0;
            Obj.VB_FanSpeed = 100;
            

            // The contour, shrinkage and VDB through VS groups that follow repeat the default's
            // literals, including the 1, 2 and 4 multiples of 0.22 in the SL offsets.
            Obj.SL_ContourQuantity = 3;
            Obj.SL_PrintContoursFromOutside = true;
            Obj.SL_ContourFeed = 0.0363f;
            Obj.SL_ContourSpeed = 1500;
            Obj.SL_ContourOffset = 0.22f;

            Obj.ShrinkageCompensation = 0.22f;

            Obj.SL_InnerContourFeed = 0.036f;
            Obj.SL_InnerContourSpeed = 1800;
            Obj.SL_InnerContourOffset = 0.44f;
            Obj.SL_OverhangingContourShift = 0.22f;
            Obj.SL_OverhangingContoursFeedRatio = 1.2f;
            Obj.SL_BottomContourShift = 0.88f;
            Obj.SL_BottomContourFeedRatio = 0.95f;
            Obj.NozzleOffsetHole = 0.25f;

            Obj.VDB_InfillFeed = 0.0563f;
            Obj.VDB_InfillSpeed = 4800;
            Obj.VDB_InfillIncrement = 0.57f;
            Obj.VDB_InfillOffset = 0.0f;
            Obj.VDB_InfillRotate = 45;
            Obj.VDB_InfillConnectors = true;
            Obj.VDB_PrintContour = true;
            Obj.VDB_ContourFeed = 0.0563f;
            Obj.VDB_ContourSpeed = 3600;
            Obj.VDB_ContourOffset = 0.36f;
            Obj.VDB_Enlarge = 2;

            Obj.VDT_InfillFeed = 0.0563f;
            Obj.VDT_InfillSpeed = 3600;
            Obj.VDT_InfillIncrement = 0.59f;
            Obj.VDT_InfillOffset = 0.22f;
            Obj.VDT_InfillRotate = 45;
            Obj.VDT_InfillConnectors = true;

            Obj.VT_InfillFeed = 0.0304f;
            Obj.VT_InfillSpeed = 3600;
            Obj.VT_InfillIncrement = 0.3571f;
            Obj.VT_InfillOffset = 0.0816f;
            Obj.VT_InfillRotate = 45;
            Obj.VT_InfillConnectors = true;
            Obj.VT_Enlarge = 2;
            Obj.VT_Quantity = 4;
            Obj.VT_SurfaceQuantity = 2;
            Obj.VT_InfillSmallMinWidth = 0.099f;
            Obj.VT_InfillSmallMinLength = 1.0f;

            Obj.VB_InfillFeed = 0.033f;
            Obj.VB_InfillSpeed = 2400;
            Obj.VB_InfillIncrement = 0.52f;
            Obj.VB_InfillOffset = 0.0f;
            Obj.VB_InfillRotate = 75;
            Obj.VB_InfillConnectors = true;
            Obj.VB_Enlarge = 2;
            Obj.VB_Quantity = 3;
            Obj.VB_SurfaceQuantity = 1;

            Obj.VS_Enable = true;
            Obj.VS_MinSmallWidth = 0.099f;
            Obj.VS_MinSmallFeed = 0.01f;
            Obj.VS_MaxSmallWidth = 0.88f;
            Obj.VS_MaxSmallFeed = 0.0796f;
            Obj.VS_MinOneLineWidth = 0.3f;
            Obj.VS_MinSnakeLength = 0.6f;
            Obj.VS_Old_Increment = 0.4f;
            Obj.VS_Old_Offset = 0.18f;
            Obj.VS_Old_MinSegmentLength = 0.2f;
            Obj.VS_Old_Feed = 0.0362f;
            Obj.VBS_MinSmallWidth = 0.099f;
            Obj.VBS_MinSmallFeed = 0.03f;
            Obj.VBS_MaxSmallWidth = 0.88f;
            Obj.VBS_MaxSmallFeed = 0.043f;
            Obj.VTS_MinSmallWidth = 0.099f;
            Obj.VTS_MinSmallFeed = 0.01f;
            Obj.VTS_MaxSmallWidth = 0.88f;
            Obj.VTS_MaxSmallFeed = 0.0829f;

            Obj.IV_InfillFeed = 0.0497f;
            Obj.IV_InfillSpeed = 5400;
            // The divergent line: 0.0f here where the default has 1.0f, with IV offset 0.24,
            // rotation 45 and connectors left as in the default.
            Obj.IV_InfillIncrement = 0.0f;
            Obj.IV_InfillOffset = 0.24f;
            Obj.IV_InfillRotate = 45;
            Obj.IV_InfillConnectors = true;
            Obj.IV_InfillStartAdd = 0.0f;
            Obj.IV_InfillEndAdd = 0.0f;

            // The first-layer, support, bridge and raft blocks from here on repeat the default's
            // values, including the lower FLNR feeds.
            Obj.EnableFirstLayer = true;
            Obj.FL_ContourFeed = 0.0413f;
            Obj.FL_ContourSpeed = 1500;
            Obj.FL_InnerContourOffset = 0.44f;
            Obj.FL_InfillFeed = 0.038f;
            Obj.FL_InfillSpeed = 1500;
            Obj.FL_InfillIncrement = 0.5f;
            Obj.FL_InfillOffset = 0.0f;
            Obj.FL_SecondLayerLower = 0.05f;
            Obj.FL_SupportFeed = 0.044f;
            Obj.FL_InfillIncrementSupportRatio = 1.5f;
            Obj.FL_ModelSpace = 0.28f;
            Obj.EnableFirstLayerNoRaft = true;
            Obj.FLNR_ContourFeed = 0.0331f;
            Obj.FLNR_ContourSpeed = 1500;
            Obj.FLNR_InnerContourOffset = 0.44f;
            Obj.FLNR_InfillFeed = 0.0304f;
            Obj.FLNR_InfillSpeed = 1500;
            Obj.FLNR_InfillIncrement = 0.5f;
            Obj.FLNR_InfillOffset = 0.2f;
            Obj.FLNR_SupportFeed = 0.0264f;

            Obj.SB_Feed = 0.0264f;
            Obj.SB_Speed = 6000;
            Obj.SB_InfillIncrement = 3.0f;
            Obj.SB_InfillOffset = 0.5f;
            Obj.SB_InfillRotate = 165;
            Obj.SB_PyramidArea = 20.0f;
            Obj.SB_PyramidAngle = 60f;
            Obj.SB_HorizontalSpace = 0.6f;
            Obj.SB_HorizontalSpaceOverhang = 0.4f;
            Obj.SB_VerticalSpaceTop = 1;
            Obj.SB_VerticalSpaceBottom = 0;
            Obj.SB_DefaultAngle = 30;
            Obj.SB_MinWidth = 0.8f;
            Obj.SB_MinArea = 1.0f;
            Obj.SB_MaxUnsupportedOverhangShift = 0.69f;

            Obj.SG_InfillFeed = 0.0596f;
            Obj.SG_InfillSpeed = 6000;
            Obj.SG_InfillIncrement = 0.912f;
            Obj.SG_InfillOffset = 0.2f;
            Obj.SG_InfillRotate = 75;
            Obj.SG_EatSupportBase = 0.2f;
            Obj.SG_Quantity = 1;

            Obj.SS_InfillFeed = 0.0314f;
            Obj.SS_InfillSpeed = 3600;
            Obj.SS_InfillIncrement = 0.42f;
            Obj.SS_InfillOffset = 0;
            Obj.SS_InfillRotate = 30;
            Obj.SS_PrintContour = true;
            Obj.SS_ContourFeed = 0.0314f;
            Obj.SS_ContourSpeed = 3600;
            Obj.SS_ContourOffset = 0.2f;
            Obj.SS_ContourQuantity = 1;
            Obj.SS_Enlarge = 2;
            Obj.SS_Flood = 0.8f;
            Obj.SS_Quantity = 3;
            Obj.SS_SmallMinFeed = 0.01f;
            Obj.SS_SmallMaxFeed = 0.0314f;
            Obj.SS_SmallMinWidth = 0.149f;
            Obj.SS_SmallMaxWidth = 0.42f;
            Obj.SS_EatSupportBase = 0.2f;
            Obj.SS_EatSupportGrid = 0.2f;
            Obj.SS_AntiWarpingRing_Enable = false;

            Obj.SBT_Enabled = false;

            Obj.EnableBridge = true;
            Obj.BR_MaxLength = 31.0f;
            Obj.BR_InfillFeed = 0.036f;
            Obj.BR_InfillSpeed = 900;
            Obj.BR_InfillIncrement = 0.32f;
            Obj.BR_Offset = 0.238f;
            Obj.BR_Enlarge = (float)0.3808;
            Obj.BR_BridgeContourFeedRatio = 1.0f;
            Obj.BR_BridgeContourSpeed = 1500;
            Obj.BR_BridgeSmallFeedRatio = 1.0f;
            Obj.BR_BridgeSmallSpeed = 1200;

            Obj.EnableRaft = true;
            Obj.RaftBaseDoubleContour = true;
            Obj.RB_Feed = 0.3f;
            Obj.RB_Speed = 1200;
            Obj.RB_Increment = 4.0f;
            Obj.RB_Offsets = 1.3f;
            Obj.RB_InfillRotate = 0.0f;
            Obj.RB_RG_Enlarge = 5;
            Obj.RB_Height = 0.28f;
            Obj.RB_CleaningLineLength = 60f;
            Obj.RB_RaftDefaultHeight = 0.2f;
            Obj.R2_Feed = 0.07f;
            Obj.R2_Speed = 6000;
            Obj.R2_Quantity = 1;
            Obj.RG_Feed = 0.05f;
            Obj.RG_Speed = 5400;
            Obj.RG_Increment = 1f;
            Obj.RG_InfillRotate = 90;
            Obj.RG_Quantity = 1;
            Obj.RS_Feed = 0.035f;
            Obj.RS_Speed = 6000;
            Obj.RS_Increment = 0.4f;
            Obj.RS_InfillRotate = 10;
            Obj.RS_Enlarge = 5.0f;
            Obj.RS_Quantity = 2;
            Obj.BRM_Feed = 0.05f;
            Obj.BRM_Speed = 4800;
            Obj.BRM_Increment = (float)0.4;
            Obj.BRM_Offset = (float)0.25;
            Obj.BRM_Quantity = 2;
            // Retraction again uses 1.8 and 4800 for the model side and zero for every
            // support-side amount and speed.
            Obj.R_IdleMoveSpeed = 12000; //mm/min
            Obj.R_MinLength = (float)2.0; //mm
            Obj.R_ForceRetractionOnLayerChange = true;
            Obj.R_Back = (float)1.8; //mm
            Obj.R_BackSpeed = 4800; //mm/min
            Obj.R_Forward = (float)1.8;
            Obj.R_ForwardSpeed = 4800; //mm/min
            Obj.R_BackSupport = 0.0f; //mm
            Obj.R_BackSupportSpeed = 0;
            Obj.R_ForwardSupport = 0.0f;
            Obj.R_ForwardSupportSpeed = 0;
            Obj.R_ForwardWasteTower = (float)1.8;
            Obj.R_ForwardSupportWasteTower = 0.0f;
            Obj.R_LongJump = (float)0.0; //mm
            Obj.R_LongJumpAdd = (float)0.0; //mm
            Obj.R_ForwardIdle = (float)0.0;

            Obj.R_LiftZEnable = true;
            Obj.R_LiftZMinLength = 5.0f;
            Obj.R_LiftZHeight = 0.2f;
            Obj.R_JumpLiftZ = 0.0f;

            Obj.SeamZigZag = 0.25f;
            Obj.ContourEntranceLength = 0.4f;
            Obj.ContourEntranceFeed = 0f;
            Obj.ContourExitLength = 0.4f;
            Obj.ContourExitFeed = 0f;
            Obj.CutContour = 0.16f; //mm
            Obj.CutContourStart = 0.16f;
            Obj.CutContourSecond = 0.08f; //mm
            Obj.CutContourSecondStart = 0.08f;
            Obj.CutContourSupport = 0.16f;
            Obj.CutContourSupportStart = 0.16f;

            Obj.SeamAvoidOverhangsShift = 0.085f;

            Obj.CutInfillPushContoursEnabled = false;

            // Extruder numbers stay at 0 for all five parts, and the waste-tower geometry, speeds
            // and feeds match the default.
            Obj.ES_ExtruderNrModel = 0;
            Obj.ES_ExtruderNrSupport = 0;
            Obj.ES_ExtruderNrRaftLastGrid = 0;
            Obj.ES_ExtruderNrRaftSurface = 0;
            Obj.ES_ExtruderNrRaft = 0;              // support or raft or soft raft
            Obj.ES_CoolingTower = false;
            Obj.ES_WasteTowerSizeX = (float)40.0;
            Obj.ES_WasteTowerSizeY = (float)16.0;
            Obj.ES_WasteTowerCenterX = (float)175.0;
            Obj.ES_WasteTowerCenterY = (float)187.0;
            Obj.ES_WasteTowerOffset = (float)0.44;
            Obj.ES_WasteTowerSpeedModel = 2000;
            Obj.ES_WasteTowerSpeedSupport = 2000;
            Obj.ES_WasteTowerFeedModel = (float)0.0363;
            Obj.ES_WasteTowerFeedSupport = (float)0.0363;

            // As in the default, no value above is derived from SliceThickness or NozzleDiameter.
            Obj.SliceThickness = 0.2f;
            Obj.NozzleDiameter = 0.4f;
            #endregion
            // Hands back the filled instance; callers that need both profiles get two independent
            // objects.
            return Obj;
        }

    }
}
