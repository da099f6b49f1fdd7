/*
 * Builds print-profile Configuration objects from fixed literal values. CreateDefaultPreset2
 * creates one Configuration through a single object initializer. It sets each named property to a
 * literal, grouped under headings from General through Extruders, and ends with slice thickness
 * and nozzle diameter. CreateAdditionalProfile19 does not repeat those literals: it calls
 * CreateDefaultPreset2 and overwrites one property on the returned object. The methods share no
 * static state, so no call order is required, and each call allocates its own Configuration.
 */
using Melvidor.Configuration;
namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a newly allocated Configuration on every call, so callers and derived profiles
        /// such as CreateAdditionalProfile19 can change the result without touching any other
        /// caller's copy. Every value is a literal, and none is computed from another, even where
        /// values coincide. For example, SL_ContourOffset and ShrinkageCompensation are both 0.22,
        /// and SL_InnerContourOffset and FL_InnerContourOffset are both 0.44, twice 0.22. Editing
        /// one of these literals leaves the others unchanged.
        /// </summary>
        public static Configuration CreateDefaultPreset2()
        {
            // The object initializer first runs Configuration's parameterless constructor, then
            // assigns the named properties in the order written. Any property not listed keeps
            // whatever value the constructor leaves, so deleting a line changes the preset
            // silently rather than failing. Zero values such as SupportTempExtruder = 0 and the
            // ES_ExtruderNr settings are written out, so this preset does not depend on the
            // constructor for them. A literal such as 0.05f is a float and 1u, given to
            // VB_SurfaceQuantity, is a uint, while VT_SurfaceQuantity gets a plain int 4, so each
            // target property must accept the type it is given.
            return new Configuration
            {
                // General
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,
                MinContoursSegmentLength = 0.4f,
                MinContoursSegmentFeedRatio = 1.2f,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                // Temperatures
                TempExtruder = 260,
                SupportTempExtruder = 0,
                TempBed = 70,

                // Fans
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 100f,
                FiltrationFanSpeed = 0f,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 100,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // Contours
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0186f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.0186f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.15f,
                SL_OverhangingContoursFeedRatio = 1.35f,
                SL_BottomContourShift = 0.37f,
                SL_BottomContourFeedRatio = 0.89f,
                NozzleOffsetHole = 0.24f,

                // Infill
                VDB_InfillFeed = 0.0266f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.6f,
                VDB_InfillOffset = 0f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0266f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.25f,
                VDB_Enlarge = 2f,
                VDT_InfillFeed = 0.0274f,
                VDT_InfillSpeed = 1200,
                VDT_InfillIncrement = 0.65f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,
                VT_InfillFeed = 0.0156f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.3785f,
                VT_InfillOffset = 0.1f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,
                VB_InfillFeed = 0.0157f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.5f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1u,
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0035f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0374f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.017f,
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.045f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0241f,
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0035f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0507f,
                IV_InfillFeed = 0.0257f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                // First layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0171f,
                FL_ContourSpeed = 1200,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0166f,
                FL_InfillSpeed = 900,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.025f,
                FL_SupportFeed = 0.0236f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.1f,
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0137f,
                FLNR_ContourSpeed = 1200,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0133f,
                FLNR_InfillSpeed = 900,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0141f,

                // Supports
                SB_Feed = 0.0157f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.51f,
                SG_InfillFeed = 0.05f,
                SG_InfillSpeed = 4500,
                SG_InfillIncrement = 1.2f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,
                SS_InfillFeed = 0.0211f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.53f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0211f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0211f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.53f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,

                // Bridges
                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.035f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.36f,
                BR_Offset = 0.432f,
                BR_Enlarge = 0.5f,
                BR_BridgeContourFeedRatio = 1.5f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1200,

                // Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.32f,
                RB_Speed = 900,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.22f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,
                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,
                RS_Feed = 0.034f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,
                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                // Retraction
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f,
                R_BackSpeed = 4800,
                R_Forward = 0.8f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 0.8f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                // Seams
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                // Extruders
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40f,
                ES_WasteTowerSizeY = 16f,
                ES_WasteTowerCenterX = 275f,
                ES_WasteTowerCenterY = 287f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0186f,
                ES_WasteTowerFeedSupport = 0.0186f,

                SliceThickness = 0.1f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Derives a profile from CreateDefaultPreset2 instead of repeating its literals, so every
        /// value equals the base preset's except IV_InfillIncrement. Any later edit to
        /// CreateDefaultPreset2 also changes this profile. A setting that must stay fixed here
        /// needs its own assignment after the base call, placed before the return so it is not
        /// overwritten by nothing and reaches the caller.
        /// </summary>
        public static Configuration CreateAdditionalProfile19()
        {
            // Taking a fresh instance from CreateDefaultPreset2 means the assignment below alters
            // only this object; any other call to CreateDefaultPreset2 still returns
            // IV_InfillIncrement as 1f. Overrides must come after this line, because the
            // initializer in the base method would otherwise be the last to write each property.
            Configuration configuration = CreateDefaultPreset2();
            // The single difference from the base preset: IV_InfillIncrement changes from 1f to
            // 0f. The other IV_ settings, such as IV_InfillFeed 0.0257f, IV_InfillSpeed 4200 and
            // IV_InfillOffset 0.22f, stay at their base values, and nothing here adjusts or checks
            // them against the zero increment.
            configuration.IV_InfillIncrement = 0f;
            // The caller receives the same instance that was just modified, with no copy made
            // here, so any further changes the caller makes apply to that object only and never
            // reach the default preset.
            return configuration;
        }
    }
}
