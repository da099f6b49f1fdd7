using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Melvidor.Configuration;

namespace PrintProfiles6
{
    /// <summary>
    /// Holds the two built-in slicing profiles. Both are static factories with no shared state, so
    /// each can be called on its own and in any order.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds the default profile. Each call returns a new Configuration, so a caller can
        /// change the result without affecting later calls. Any property not set here keeps
        /// whatever default the Configuration type gives it.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile38()
        {
            // These values are intended to be identical to those in CreateAlternateProfile14
            // except for IV_InfillIncrement, which is 1 here. A change to any other value should
            // be made in both places, or the profiles will drift apart in ways that are hard to
            // spot. Inner contour offset 0.44 is twice the contour offset 0.22, and first-layer
            // inner offsets repeat 0.44. The waste tower centre of 175 by 187 with a 40 by 16 size
            // spans X 155 to 195 and Y 179 to 195.
            return new Melvidor.Configuration.Configuration
            {

                /* Print speed for infill polygons smaller than this value will be slowed */
                InfillMinimalSegmentLength = 0.05f,

                /* Print snake infill if they dont meet TOTAL_MIN_LENGTH (else grid)*/
                InfillMinimalSnakeLength = 0.2f,

                /* All polygon segments smaller than this value will be deleted (for models). Segments smaller than this value are invisible when slicing*/
                SimplifyPolygonModel = 0.00625f,

                /* All polygon segments smaller than this value will be deleted (for support). Segments smaller than this value are invisible when slicing*/
                SimplifyPolygonSupport = 0.0625f,

                /* Layer printing time for infill slower if this condition is met */
                LayerMinTimeInfillSlow = 10,

                /* Polygon minimum printing time to trigger polygon slowing */
                PolygonMinTimeContourSlow = 3f,

                /* Polygon speed limit - prevents polygon speed increase above certain ratio */
                PolygonContourSlowRatio = 1.75f,

                /* Minimum extrusion speed */
                MinSpeedLimit = 300,

                /* Shift for support @ model top faces */
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0.0f,
                AvoidHolesOffset = 0.4f,

                /* KFactor (mm of press or pull when speed changes) */
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                /*  Contours - perimeters fix */
                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.1f,

                /* Model scaling */
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                /* Temperatures */
                TempExtruder = 230,
                SupportTempExtruder = 0,
                TempBed = 50,

                /* Fan auto settings */
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100f,

                FiltrationFanSpeed = 0.0f,

                /* Fans speed */
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 100,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                /* Shells start from inside/outisde */
                SL_PrintContoursFromOutside = true,

                /* Quantity */
                SL_ContourQuantity = 3,

                /* Contours feed */
                SL_ContourFeed = 0.0393f,

                /* Contours speed */
                SL_ContourSpeed = 1000,

                /* Contours offset*/
                SL_ContourOffset = 0.22f,

                /* Shrinkage Compensation */
                ShrinkageCompensation = 0.22f,

                /* Inner Contours feed */
                SL_InnerContourFeed = 0.0393f,

                /* Inner Contours speed */
                SL_InnerContourSpeed = 1000,

                /* Inner Contours offset*/
                SL_InnerContourOffset = 0.44f,

                /* Overhanging polygons feed */
                SL_OverhangingContoursFeedRatio = 1.35f,

                /* Overhanging polygons shift up */
                SL_OverhangingContourShift = 0.22f,

                /* Bottom layer - contours shift up*/
                SL_BottomContourShift = 0.88f,

                /* Bottom Contour Feed Ratio */
                SL_BottomContourFeedRatio = 1.1f,

                /* Holes - nozzle offset */
                NozzleOffsetHole = 0.25f,

                /* VDB infill settings */
                VDB_InfillFeed = 0.0829f,
                VDB_InfillSpeed = 1200,
                VDB_InfillIncrement = 0.7f,
                VDB_InfillOffset = 0.01f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0829f,
                VDB_ContourSpeed = 1200,
                VDB_ContourOffset = 0.26f,
                VDB_Enlarge = 2f,

                /* VDT infill settings */
                VDT_InfillFeed = 0.0829f,
                VDT_InfillSpeed = 1200,
                VDT_InfillIncrement = 0.7f,
                VDT_InfillOffset = 0.21f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                /* VT infill settings */
                VT_InfillFeed = 0.0310f,
                VT_InfillSpeed = 1500,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0832f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 8,

                /* VT surface infill feed */
                VT_SurfaceQuantity = 4,

                /* VT infill small settings */
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                /* VB infill feed */
                VB_InfillFeed = 0.0397f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,

                /* VB surface infill feed */
                VB_SurfaceQuantity = 1,

                /* Surface layers and small quantity*/
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0170f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0995f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0452f,

                /* VB small optional infill feed */
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.045f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.063f,

                /* VT small optional infill feed */
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.017f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1062f,

                /* IV infill feed */
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 2600,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                /* First Layer enable (with raft)*/
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0413f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0397f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0430f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.17f, // how much extra space model-raft second layer

                /* First Layer enable (without raft) */
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0331f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0317f,
                FLNR_InfillSpeed = 1200,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0258f,

                /* Support body */
                SB_Feed = 0.038f,
                SB_Speed = 3600,
                SB_InfillIncrement = 2.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                // area under this is automatically support
                SB_PyramidArea = 20f,
                // angle  of support slope (angle from horizontal), angles above this are automatically supported
                SB_PyramidAngle = 60f,
                // horizontal spacing between support polygon and polygons above and below (x and y direction)
                SB_HorizontalSpace = .6f,
                SB_HorizontalSpaceOverhang = 0.4f,
                // vertical spaces between supports polygons and polygons below and above = number of layers
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,
                SB_MinWidth = .8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                /*  Additional base support for support bodies */
                SG_InfillFeed = 0.0829f,
                SG_InfillSpeed = 1200,
                SG_InfillIncrement = 1.248f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                /* Support surface infill feed */
                SS_InfillFeed = 0.0297f,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = .4f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30.0f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0297f,
                SS_ContourSpeed = 1500,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 4,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0297f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.4f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                /* SSTEST ring around body setting*/
                SS_AntiWarpingRing_Enable = false,

                /* Sandwich - body/grid with increased fan speed (tower height for increased fan speed = AutofanMinTime) */
                SBT_Enabled = false,

                /* Enable bridge prints */
                EnableBridge = true,

                BR_MaxLength = 31f,

                /* Bridge settings */
                BR_InfillFeed = 0.0696f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = .8f,
                BR_Offset = 0.44f,
                BR_Enlarge = 0.704f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 1200,

                /* Enable raft */
                EnableRaft = true,
                /* RB3.2 settings */
                RaftBaseDoubleContour = true,
                RB_Feed = 0.25f,
                RB_Speed = 300,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.2f,
                RB_CleaningLineLength = 60f,

                /* User can set to different value when model doesnt have raft-free height */
                RB_RaftDefaultHeight = 0.20f,

                R2_Feed = 0.07f,
                R2_Speed = 2400,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 1800,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_Feed = 0.036f,
                RS_Speed = 3300,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,

                /* Enable retraction */
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 2.5f,
                R_BackSpeed = 1200,
                R_Forward = 2.5f,
                R_ForwardSpeed = 1200,

                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 2.5f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,       // reextrude after long idle time

                /* Enable Z Lift */
                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f, // RetractionLiftZMinLength
                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0.0f,    // current travel + RetractionJumpLiftZ

                /* Enable zigzag */
                SeamZigZag = 0.25f, // where after loop the nozzle will printh


                /* Enable contour Entrance */
                ContourEntranceLength = 0.4f, // mm
                ContourEntranceFeed = 0.0f, // mm
                ContourExitFeed = 0.0f, // mm
                ContourExitLength = 0.4f, // mm


                CutContour = 0.16f,                 // offset for cut contours (external)
                CutContourStart = 0.16f,            // offset for cut contours (external) start retraction
                CutContourSecond = 0.08f,           // offset for cut contours (internal)
                CutContourSecondStart = 0.08f,      // offset for cut contours (internal) start retraction
                CutContourSupport = 0.16f,          // offset for cut supports
                CutContourSupportStart = 0.16f,     // offset for cut supports start retraction
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,


                // extrude with empty nozzle instead of dragging the filament
                // * effectively uses activetool for dragging instead of retraction
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,
                ES_WasteTowerCenterX = 175.0f,
                ES_WasteTowerCenterY = 187.0f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0393f,
                ES_WasteTowerFeedSupport = 0.0393f,
                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
            };
        }

        /// <summary>
        /// Builds the alternate profile. As with the default, each call returns a new
        /// Configuration, and properties not set here keep the Configuration type's own defaults.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile14()
        {
            // This list is intended to match CreateDefaultProfile38 line for line, except
            // IV_InfillIncrement, which is 0 here instead of 1. Any edit to a shared value has to
            // be repeated in the other factory to keep that single difference the only one.
            return new Melvidor.Configuration.Configuration
            {

                /* Print speed for infill polygons smaller than this value will be slowed */
                InfillMinimalSegmentLength = 0.05f,

                /* Print snake infill if they dont meet TOTAL_MIN_LENGTH (else grid)*/
                InfillMinimalSnakeLength = 0.2f,

                /* All polygon segments smaller than this value will be deleted (for models). Segments smaller than this value are invisible when slicing*/
                SimplifyPolygonModel = 0.00625f,

                /* All polygon segments smaller than this value will be deleted (for support). Segments smaller than this value are invisible when slicing*/
                SimplifyPolygonSupport = 0.0625f,

                /* Layer printing time for infill slower if this condition is met */
                LayerMinTimeInfillSlow = 10,

                /* Polygon minimum printing time to trigger polygon slowing */
                PolygonMinTimeContourSlow = 3f,

                /* Polygon speed limit - prevents polygon speed increase above certain ratio */
                PolygonContourSlowRatio = 1.75f,

                /* Minimum extrusion speed */
                MinSpeedLimit = 300,

                /* Shift for support @ model top faces */
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0.0f,
                AvoidHolesOffset = 0.4f,

                /* KFactor (mm of press or pull when speed changes) */
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                /*  Contours - perimeters fix */
                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.1f,

                /* Model scaling */
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                /* Temperatures */
                TempExtruder = 230,
                SupportTempExtruder = 0,
                TempBed = 50,

                /* Fan auto settings */
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100f,

                FiltrationFanSpeed = 0.0f,

                /* Fans speed */
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 100,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                /* Shells start from inside/outisde */
                SL_PrintContoursFromOutside = true,

                /* Quantity */
                SL_ContourQuantity = 3,

                /* Contours feed */
                SL_ContourFeed = 0.0393f,

                /* Contours speed */
                SL_ContourSpeed = 1000,

                /* Contours offset*/
                SL_ContourOffset = 0.22f,

                /* Shrinkage Compensation */
                ShrinkageCompensation = 0.22f,

                /* Inner Contours feed */
                SL_InnerContourFeed = 0.0393f,

                /* Inner Contours speed */
                SL_InnerContourSpeed = 1000,

                /* Inner Contours offset*/
                SL_InnerContourOffset = 0.44f,

                /* Overhanging polygons feed */
                SL_OverhangingContoursFeedRatio = 1.35f,

                /* Overhanging polygons shift up */
                SL_OverhangingContourShift = 0.22f,

                /* Bottom layer - contours shift up*/
                SL_BottomContourShift = 0.88f,

                /* Bottom Contour Feed Ratio */
                SL_BottomContourFeedRatio = 1.1f,

                /* Holes - nozzle offset */
                NozzleOffsetHole = 0.25f,

                /* VDB infill settings */
                VDB_InfillFeed = 0.0829f,
                VDB_InfillSpeed = 1200,
                VDB_InfillIncrement = 0.7f,
                VDB_InfillOffset = 0.01f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0829f,
                VDB_ContourSpeed = 1200,
                VDB_ContourOffset = 0.26f,
                VDB_Enlarge = 2f,

                /* VDT infill settings */
                VDT_InfillFeed = 0.0829f,
                VDT_InfillSpeed = 1200,
                VDT_InfillIncrement = 0.7f,
                VDT_InfillOffset = 0.21f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                /* VT infill settings */
                VT_InfillFeed = 0.0310f,
                VT_InfillSpeed = 1500,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0832f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 8,

                /* VT surface infill feed */
                VT_SurfaceQuantity = 4,

                /* VT infill small settings */
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                /* VB infill feed */
                VB_InfillFeed = 0.0397f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,

                /* VB surface infill feed */
                VB_SurfaceQuantity = 1,

                /* Surface layers and small quantity*/
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0170f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0995f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0452f,

                /* VB small optional infill feed */
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.045f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.063f,

                /* VT small optional infill feed */
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.017f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1062f,

                /* IV infill feed */
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 2600,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                /* First Layer enable (with raft)*/
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0413f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0397f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0430f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.17f, // how much extra space model-raft second layer

                /* First Layer enable (without raft) */
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0331f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0317f,
                FLNR_InfillSpeed = 1200,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0258f,

                /* Support body */
                SB_Feed = 0.038f,
                SB_Speed = 3600,
                SB_InfillIncrement = 2.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                // area under this is automatically support
                SB_PyramidArea = 20f,
                // angle of support slope (angle from horizontal), angles above this are automatically supported
                SB_PyramidAngle = 60f,
                // horizontal spacing between support polygon and polygons above and below (x and y direction)
                SB_HorizontalSpace = .6f,
                SB_HorizontalSpaceOverhang = 0.4f,
                // vertical spaces between supports polygons and polygons below and above = number of layers
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,
                SB_MinWidth = .8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                /*  Additional base support for support bodies */
                SG_InfillFeed = 0.0829f,
                SG_InfillSpeed = 1200,
                SG_InfillIncrement = 1.248f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                /* Support surface infill feed */
                SS_InfillFeed = 0.0297f,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = .4f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30.0f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0297f,
                SS_ContourSpeed = 1500,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 4,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0297f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.4f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                /* SSTEST ring around body setting*/
                SS_AntiWarpingRing_Enable = false,

                /* Sandwich - body/grid with increased fan speed (tower height for increased fan speed = AutofanMinTime) */
                SBT_Enabled = false,

                /* Enable bridge prints */
                EnableBridge = true,

                BR_MaxLength = 31f,

                /* Bridge settings */
                BR_InfillFeed = 0.0696f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = .8f,
                BR_Offset = 0.44f,
                BR_Enlarge = 0.704f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 1200,

                /* Enable raft */
                EnableRaft = true,
                /* RB3.2 settings */
                RaftBaseDoubleContour = true,
                RB_Feed = 0.25f,
                RB_Speed = 300,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.2f,
                RB_CleaningLineLength = 60f,

                /* User can set to different value when model doesnt have raft-free height */
                RB_RaftDefaultHeight = 0.20f,

                R2_Feed = 0.07f,
                R2_Speed = 2400,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 1800,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_Feed = 0.036f,
                RS_Speed = 3300,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,

                /* Enable retraction */
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 2.5f,
                R_BackSpeed = 1200,
                R_Forward = 2.5f,
                R_ForwardSpeed = 1200,

                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 2.5f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,       // reextrude after long idle time

                /* Enable Z Lift */
                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f, // RetractionLiftZMinLength
                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0.0f,    // current travel + RetractionJumpLiftZ

                /* Enable zigzag */
                SeamZigZag = 0.25f, // where after loop the nozzle will printh


                /* Enable contour Entrance */
                ContourEntranceLength = 0.4f, // mm
                ContourEntranceFeed = 0.0f, // mm
                ContourExitFeed = 0.0f, // mm
                ContourExitLength = 0.4f, // mm


                CutContour = 0.16f,                 // offset for cut contours (external)
                CutContourStart = 0.16f,            // offset for cut contours (external) start retraction
                CutContourSecond = 0.08f,           // offset for cut contours (internal)
                CutContourSecondStart = 0.08f,      // offset for cut contours (internal) start retraction
                CutContourSupport = 0.16f,          // offset for cut supports
                CutContourSupportStart = 0.16f,     // offset for cut supports start retraction
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,


                // extrude with empty nozzle instead of dragging the filament
                // * effectively uses activetool for dragging instead of retraction
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,
                ES_WasteTowerCenterX = 175.0f,
                ES_WasteTowerCenterY = 187.0f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0393f,
                ES_WasteTowerFeedSupport = 0.0393f,
                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }

    }
}
