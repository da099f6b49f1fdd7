/*
 * Builds two print configurations as fresh Melvidor.Configuration.Configuration objects with no
 * inputs and no shared state. CreateStandardProfile26 writes out a full set of slicing,
 * temperature, fan, infill, support, raft, bridge, retraction, seam and extruder values as
 * literals. CreateAlternateProfile33 builds on it by calling it and changing one property, so any
 * edit to the standard profile also reaches the alternate one. Each call returns its own new
 * instance, and callers can change it without affecting later calls.
 */
using System.Windows.Controls;

namespace PrintProfiles2 {
    public partial class PrintProfileFactory {
        /// <summary>
        /// Returns a new Configuration on every call, so two callers never share one object. The
        /// values are fixed literals with no arithmetic or lookups, and CreateAlternateProfile33
        /// relies on them as its baseline. Several values match exactly: ShrinkageCompensation
        /// equals SL_ContourOffset at 0.22, and SL_InnerContourOffset, FL_InnerContourOffset and
        /// FLNR_InnerContourOffset are all 0.44, twice that. Keep such pairs in mind when changing
        /// one of them.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile26() {
            // The object initializer runs the parameterless constructor first and then assigns
            // each named property in the order written. Any Configuration property not named here
            // keeps whatever value the constructor or its initializers give it. The mix of literal
            // suffixes follows each property's type. For example, VB_SurfaceQuantity takes the
            // unsigned literal 1u, while the other quantities take plain ints, and a wrong suffix
            // would fail to compile if the type cannot convert implicitly. Several groups repeat
            // the same numbers. For example, VDB_InfillFeed and IV_InfillFeed are both 0.0257, and
            // VDB and IV infill speeds are 2400 and 3600. Each is a separate property, so changing
            // one does not change the other.
            return new Melvidor.Configuration.Configuration {
                InfillMinimalSegmentLength = 0.05f, InfillMinimalSnakeLength = 0.2f, SimplifyPolygonModel = 0.00625f, SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10, PolygonMinTimeContourSlow = 3f, PolygonContourSlowRatio = 1.25f, MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f, ShiftToGenerateBottom = 0.08f, ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f, AvoidHolesOffset = 0.4f, LinearAdvanceKFactorModel = 0f, LinearAdvanceKFactorSupport = 0f,
                MinContoursSegmentLength = 0.4f, MinContoursSegmentFeedRatio = 1.2f,
                ModelAutoScaleFactorX = 100f, ModelAutoScaleFactorY = 100f, ModelAutoScaleFactorZ = 100f,
                TempExtruder = 207, SupportTempExtruder = 0, TempBed = 30,
                AutofanMinTime = 10f, AutofanMinTimeSpeed = 100, AutofanMaxTime = 60f, AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true, AutofanFixedSpeed = 100f, FiltrationFanSpeed = 0f,
                VDB_FanSpeed = 0, VDT_FanSpeed = 100, VT_FanSpeed = 100, VB_FanSpeed = 100, FL_FanSpeed = 100, SG_SS_FanSpeed = 100, BR_FanSpeed = 100, Raft_FanSpeed = 0,
                SL_ContourQuantity = 3, SL_PrintContoursFromOutside = true, SL_ContourFeed = 0.0196f, SL_ContourSpeed = 1350, SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f, SL_InnerContourFeed = 0.0192f, SL_InnerContourSpeed = 1350, SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.15f, SL_OverhangingContoursFeedRatio = 1.3f, SL_BottomContourShift = 0.37f, SL_BottomContourFeedRatio = 0.86f,
                NozzleOffsetHole = 0.27f,
                VDB_InfillFeed = 0.0257f, VDB_InfillSpeed = 2400, VDB_InfillIncrement = 0.512f, VDB_InfillOffset = 0.02f, VDB_InfillRotate = 45f, VDB_InfillConnectors = true,
                VDB_PrintContour = true, VDB_ContourFeed = 0.0257f, VDB_ContourSpeed = 2400, VDB_ContourOffset = 0.25f, VDB_Enlarge = 2f,
                VDT_InfillFeed = 0.034f, VDT_InfillSpeed = 1200, VDT_InfillIncrement = 0.8f, VDT_InfillOffset = 0.2f, VDT_InfillRotate = 45f, VDT_InfillConnectors = true,
                VT_InfillFeed = 0.0166f, VT_InfillSpeed = 2100, VT_InfillIncrement = 0.38f, VT_InfillOffset = 0.084f, VT_InfillRotate = 45f, VT_InfillConnectors = true,
                VT_Enlarge = 2f, VT_Quantity = 8, VT_SurfaceQuantity = 4, VT_InfillSmallMinWidth = 0.099f, VT_InfillSmallMinLength = 1f,
                VB_InfillFeed = 0.0191f, VB_InfillSpeed = 1200, VB_InfillIncrement = 0.52f, VB_InfillOffset = 0f, VB_InfillRotate = 75f, VB_InfillConnectors = true,
                VB_Enlarge = 2f, VB_Quantity = 4, VB_SurfaceQuantity = 1u,
                VS_Enable = true, VS_MinSmallWidth = 0.099f, VS_MinSmallFeed = 0.0012f, VS_MaxSmallWidth = 0.88f, VS_MaxSmallFeed = 0.0448f,
                VS_MinOneLineWidth = 0.3f, VS_MinSnakeLength = 0.6f, VS_Old_Increment = 0.4f, VS_Old_Offset = 0.18f, VS_Old_MinSegmentLength = 0.2f, VS_Old_Feed = 0.0204f,
                VBS_MinSmallWidth = 0.099f, VBS_MinSmallFeed = 0.07f, VBS_MaxSmallWidth = 0.88f, VBS_MaxSmallFeed = 0.0324f,
                VTS_MinSmallWidth = 0.099f, VTS_MinSmallFeed = 0.0012f, VTS_MaxSmallWidth = 0.88f, VTS_MaxSmallFeed = 0.0548f,
                IV_InfillFeed = 0.0257f, IV_InfillSpeed = 3600, IV_InfillIncrement = 1f, IV_InfillOffset = 0.2f, IV_InfillRotate = 45f, IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f, IV_InfillEndAdd = 0f,
                EnableFirstLayer = true, FL_ContourFeed = 0.0166f, FL_ContourSpeed = 1500, FL_InnerContourOffset = 0.44f, FL_InfillFeed = 0.0187f, FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.48f, FL_InfillOffset = 0f, FL_SecondLayerLower = 0.025f, FL_SupportFeed = 0.0194f, FL_InfillIncrementSupportRatio = 1.75f, FL_ModelSpace = 0.1f,
                EnableFirstLayerNoRaft = true, FLNR_ContourFeed = 0.0133f, FLNR_ContourSpeed = 1500, FLNR_InnerContourOffset = 0.44f, FLNR_InfillFeed = 0.015f,
                FLNR_InfillSpeed = 1800, FLNR_InfillIncrement = 0.48f, FLNR_InfillOffset = 0.2f, FLNR_SupportFeed = 0.0116f,
                SB_Feed = 0.0151f, SB_Speed = 3600, SB_InfillIncrement = 3f, SB_InfillOffset = 0.5f, SB_InfillRotate = 165f, SB_PyramidArea = 20f, SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.6f, SB_HorizontalSpaceOverhang = 0.45f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_DefaultAngle = 30f,
                SB_MinWidth = 0.8f, SB_MinArea = 1f, SB_MaxUnsupportedOverhangShift = 0.51f,
                SG_InfillFeed = 0.034f, SG_InfillSpeed = 1200, SG_InfillIncrement = 1.4f, SG_InfillOffset = 0.2f, SG_InfillRotate = 75f, SG_EatSupportBase = 0.2f, SG_Quantity = 2,
                SS_InfillFeed = 0.0174f, SS_InfillSpeed = 2400, SS_InfillIncrement = 0.42f, SS_InfillOffset = 0f, SS_InfillRotate = 30f,
                SS_PrintContour = true, SS_ContourFeed = 0.0174f, SS_ContourSpeed = 2400, SS_ContourOffset = 0.2f, SS_ContourQuantity = 1,
                SS_Enlarge = 2f, SS_Flood = 0.8f, SS_Quantity = 4, SS_SmallMinFeed = 0.01f, SS_SmallMaxFeed = 0.0174f, SS_SmallMinWidth = 0.149f, SS_SmallMaxWidth = 0.42f,
                SS_EatSupportBase = 0.2f, SS_EatSupportGrid = 0.2f, SS_AntiWarpingRing_Enable = false, SBT_Enabled = false,
                EnableBridge = true, BR_MaxLength = 31f, BR_InfillFeed = 0.037f, BR_InfillSpeed = 600, BR_InfillIncrement = 0.32f, BR_Offset = 0.456f, BR_Enlarge = 0.5f,
                BR_BridgeContourFeedRatio = 2.12f, BR_BridgeContourSpeed = 1000, BR_BridgeSmallFeedRatio = 1f, BR_BridgeSmallSpeed = 1800,
                EnableRaft = true, RaftBaseDoubleContour = true, RB_Feed = 0.3f, RB_Speed = 900, RB_Increment = 4f, RB_Offsets = 1.3f, RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f, RB_Height = 0.3f, RB_CleaningLineLength = 60f, RB_RaftDefaultHeight = 0.2f,
                R2_Feed = 0.07f, R2_Speed = 4200, R2_Quantity = 1,
                RG_Feed = 0.05f, RG_Speed = 3600, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
                RS_Feed = 0.035f, RS_Speed = 4800, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Enlarge = 5f, RS_Quantity = 3,
                BRM_Feed = 0.05f, BRM_Speed = 3600, BRM_Increment = 0.4f, BRM_Offset = 0.25f, BRM_Quantity = 3,
                R_IdleMoveSpeed = 12000, R_MinLength = 2f, R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f, R_BackSpeed = 4800, R_Forward = 0.82f, R_ForwardSpeed = 4800,
                R_BackSupport = 0f, R_BackSupportSpeed = 0, R_ForwardSupport = 0f, R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 0.82f, R_ForwardSupportWasteTower = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f,
                R_LiftZEnable = true, R_LiftZMinLength = 2f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
                SeamZigZag = 0.25f, ContourEntranceLength = 0.4f, ContourEntranceFeed = 0f, ContourExitLength = 0.4f, ContourExitFeed = 0f,
                CutContour = 0.16f, CutContourStart = 0.16f, CutContourSecond = 0.08f, CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f, CutContourSupportStart = 0.16f, SeamAvoidOverhangsShift = 0.085f, CutInfillPushContoursEnabled = false,
                ES_ExtruderNrModel = 0, ES_ExtruderNrSupport = 0, ES_ExtruderNrRaftLastGrid = 0, ES_ExtruderNrRaftSurface = 0, ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false, ES_WasteTowerSizeX = 40f, ES_WasteTowerSizeY = 16f, ES_WasteTowerCenterX = 275f, ES_WasteTowerCenterY = 287f,
                ES_WasteTowerOffset = 0.44f, ES_WasteTowerSpeedModel = 2000, ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0196f, ES_WasteTowerFeedSupport = 0.0196f,
                SliceThickness = 0.1f, NozzleDiameter = 0.4f
            };
        }
        /// <summary>
        /// Produces a profile identical to CreateStandardProfile26 except for IV_InfillIncrement.
        /// It has no literal values of its own apart from that one override, so retuning the
        /// standard profile retunes this one too.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile33() {
            // Starts from a fresh standard instance, which this method may change without
            // affecting any other caller's profile.
            var profile = CreateStandardProfile26();
            // Replaces the standard value of 1f with 0f. Every other IV_ setting, such as
            // IV_InfillSpeed 3600, IV_InfillOffset 0.2 and IV_InfillRotate 45, stays as the
            // standard profile sets it. The assignment must come after the base is built, or the
            // initializer would overwrite it.
            profile.IV_InfillIncrement = 0f;
            // The caller receives the changed instance and owns it from here.
            return profile;
        }
    }
}
