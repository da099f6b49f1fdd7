/*
 * Builds three fixed slicing configurations, each one a static factory method that returns a new,
 * fully populated Configuration from a single object initializer. The methods take no input, share
 * no state and need no call order. All three assign the same set of members in the same groups:
 * temperatures, cooling, layer regions, raft and support, bridges, retraction, travel, seams and
 * extruder numbers. That lets a value be compared across profiles line by line. Each call
 * allocates a new object, so reassigning a member of the result does not affect later calls. Start
 * and end G-code come from GCodeTemplates calls with the same two integer arguments in every
 * profile.
 */
using Melvidor.Classic.Configuration;
using GCodeResources;

namespace PrintProfiles2
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the baseline profile, with SliceThickness 0.2, NozzleDiameter 0.4, IdleMoveSpeed
        /// 9000 and AvoidHoles 0. CreateAlternateProfile16 repeats every value here except
        /// IV_InfillIncrement. CreateDraftProfile7 differs mainly in feeds, speeds and offsets.
        /// Nothing is shared between the three bodies, so a change meant for all of them has to be
        /// made in each method by hand.
        /// </summary>
        public static Configuration CreateStandardProfile3()
        {
            // The initializer runs after the Configuration constructor and assigns members in the
            // order written, so any member not listed keeps whatever that constructor sets. The
            // value 0.0015625 recurs for the SL_ and VS_ segment and snake lengths and for
            // SimplifyDistanceContour. SimplifyDistanceSupport is ten times that, at 0.015625.
            // Extruder numbers are 0 for model, 1 for support and 2 for raft, with SwitchExtruder
            // true. These match in all three profiles, as do the temperatures 207, 0 and 30 and
            // the whole retraction block. Editing any of them here alone makes the profiles
            // diverge.
            return new Configuration
            {
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                //Support
                EnableRaft = true,
                EnableSupport = true,

                //Cooling
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 1,

                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                //SlowLayerDef
                SL_ContourFeed = 0.05f,
                SL_ContourSpeed = 1500,
                SL_ContourOffset = 0.22f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 10,


                //VisibleDef
                VD_ContourOffset = 0.2f,
                VD_InfillFeed = 0.028f,
                VD_InfillSpeed = 2800,
                VD_InfillIncrement = 0.5f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45f,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.04f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0.0f,
                VD_UseFanMaxSpeed = true,


                //VisibleTop
                VT_InfillFeed = 0.0305f,
                VT_InfillSpeed = 4000,
                VT_InfillIncrement = 0.366f,
                VT_InfillOffset = -0.01f,
                VT_InfillRotate = 45f,
                VT_PrintSecondContour = false,
                VT_SecondContourFeed = 0f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0.0f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = true,
                VT_SmallFeed = 0,


                //VisibleBottom
                VB_InfillFeed = 0.035f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.42f,
                VB_InfillOffset = -0.05f,
                VB_InfillRotate = 45f,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.03f,
                VB_SecondContourSpeed = 2400,
                VB_SeceondContourOffset = 0.0f,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,


                //VisibleSmall
                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.65f,
                VS_NarrowSpaceMinimalArea = 4f,
                VS_Feed = 0.0215f,
                VS_Speed = 2000,
                VS_Increment = 0.6f,
                VS_Offset = 0.395f,
                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,


                //InvisibleDef
                IV_ContourFeed = 0.04f,
                IV_ContourSpeed = 3200,
                IV_ContourOffset = 0.5f,
                IV_InfillFeed = 0.053f,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 3200,
                IV_InfillRotate = 45f,
                IV_PrintSecondContour = false,
                IV_SecondContourFeed = 0.01f,
                IV_SecondContourSpeed = 3000,
                IV_SeceondContourOffset = 0.4f,


                //FirstLayer
                FL_ContourFeed = 0.04f,
                FL_ContourSpeed = 1200,
                FL_InfillFeed = 0.035f,
                FL_InfillSpeed = 900,
                FL_InfillIncrement = 0.45f,
                FL_InfillOffset = 0.23f,
                FL_SecondLayerLower = 0.033f,
                FL_SupportFeed = 0.026f,
                FL_ModelSpace = 0.19f,


                //Raft
                SB_Feed = 0.01655f,
                SB_Speed = 4000,
                SB_ContourSpeed = 4000,
                SB_Increment = 4f,
                SB_InfillRotate = 60,
                SB_MinimalSupportArea = 0,
                SB_SupportPyramidAngle = 0,
                SB_HorizontalSpace = 0.9f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,


                //RaftBase
                SG_InfillFeed = 0.04f,
                SG_InfillSpeed = 4000,
                SG_InfillIncrement = 1f,
                SG_InfillOffset = 0,
                SG_InfillRotate = -60f,


                //RaftSupportBase
                SS_Feed = 0.0218888f,
                SS_Speed = 4000,
                SS_Increment = 0.38f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 10,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 1,

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,


                //BridgeDef
                BR_InfillFeed = 0.05f,
                BR_InfillSpeed = 4000,
                BR_InfillIncrement = 0.45f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0.0f,
                BR_MaxLenght = 20f,
                BR_EnlargeOffset = 0.6f,

                //RaftBrim
                RB_ContourOffset = 7f,
                RB_Feed = 0.12f,
                RB_Speed = 1200,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0,
                RB_Height = 0.32f,
                RB_CleaningLineLenght = 120f,
                RB_RaftDefaultHeight = 0.2f,
                RB_FanSpeed = 100,


                //RaftFirstTwoLayers
                R2_Feed = 0.04f,
                R2_Speed = 2700,
                R2_Quantity = 1,


                //RaftGap
                RG_Feed = 0.07f,
                RG_Speed = 2700,
                RG_Increment = 1f,
                RG_InfillRotate =90,
                RG_Quantity = 2,
                
                
                //RaftSupportShell
                RS_ContourOffset = 5f,
                RS_Feed = 0.032f,
                RS_Speed = 3300,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 3,

                //Retraction
                R_Back = 1.2f,
                R_Forward = 1.23f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2f,
                R_BackSupportModel = 0,
                R_ForwardSupportModel = 0,
                R_BackModelSupport = 0,
                R_ForwardModelSupport = 0,
                R_BackSpeed = 2200,
                R_ForwardSpeed = 2200,
                R_BackSpeedSupport = 0,
                R_ForwardSpeedSupport = 0,
                R_BackSupportModelSpeed = 0,
                R_ForwardSupportModelSpeed = 0,
                R_BackModelSupportSpeed = 0,
                R_ForwardModelSupportSpeed = 0,
                R_ForceBetweenContours = true,
                R_ForceOnZChange = true,


                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.50f,
                R_JumpLiftZ = 0,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0,
                NarrowSpaceRemovalOffset = 0.25f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 9000,
                NozzleOffsetHole = 0.22f,
                StartGCode = GCodeTemplates.zp76GhknG1a(21964),
                EndGCode = GCodeTemplates.zp76GhknG1a(26252),
                PolygonLenght = 20f,
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.035f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.42f,
                ContourExitFeed = 0f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1f,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.15f,
                CutContourStart = 0.5f,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0.0f,
                CutContourSupport = 0.15f,
                CutContourSupportStart = 0.5f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0f,

                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300

            };
        }

        /// <summary>
        /// Returns the standard profile's values with a single difference: IV_InfillIncrement is 0
        /// here, where CreateStandardProfile3 uses 1. Every other member matches exactly, including
        /// SliceThickness 0.2, all feeds and speeds, and the G-code template arguments. The body is
        /// written out in full rather than built by calling the standard factory and changing one
        /// member. Because of that, edits to the standard profile do not carry over, and the two
        /// have to be kept in step by hand.
        /// </summary>
        public static Configuration CreateAlternateProfile16()
        {
            // As in the standard profile, members are assigned in written order on a freshly
            // constructed Configuration. The InvisibleDef group is where this profile stands
            // apart. IV_InfillFeed 0.053, IV_InfillOffset 0.55 and IV_InfillSpeed 3200 stay as in
            // the standard profile, alongside the zero increment. RG_InfillRotate 90 and
            // SB_InfillRotate 60 are written as integer literals here, while the draft profile
            // writes 90f and 60f for the same members. Since both forms compile, the int literal
            // converts implicitly to the same numeric value.
            return new Configuration
            {
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                //Support
                EnableRaft = true,
                EnableSupport = true,

                //Cooling
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 1,

                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                //SlowLayerDef
                SL_ContourFeed = 0.05f,
                SL_ContourSpeed = 1500,
                SL_ContourOffset = 0.22f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 10,


                //VisibleDef
                VD_ContourOffset = 0.2f,
                VD_InfillFeed = 0.028f,
                VD_InfillSpeed = 2800,
                VD_InfillIncrement = 0.5f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45f,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.04f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0.0f,
                VD_UseFanMaxSpeed = true,


                //VisibleTop
                VT_InfillFeed = 0.0305f,
                VT_InfillSpeed = 4000,
                VT_InfillIncrement = 0.366f,
                VT_InfillOffset = -0.01f,
                VT_InfillRotate = 45f,
                VT_PrintSecondContour = false,
                VT_SecondContourFeed = 0f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0.0f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = true,
                VT_SmallFeed = 0,


                //VisibleBottom
                VB_InfillFeed = 0.035f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.42f,
                VB_InfillOffset = -0.05f,
                VB_InfillRotate = 45f,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.03f,
                VB_SecondContourSpeed = 2400,
                VB_SeceondContourOffset = 0.0f,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,


                //VisibleSmall
                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.65f,
                VS_NarrowSpaceMinimalArea = 4f,
                VS_Feed = 0.0215f,
                VS_Speed = 2000,
                VS_Increment = 0.6f,
                VS_Offset = 0.395f,
                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,


                //InvisibleDef
                IV_ContourFeed = 0.04f,
                IV_ContourSpeed = 3200,
                IV_ContourOffset = 0.5f,
                IV_InfillFeed = 0.053f,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 3200,
                IV_InfillRotate = 45f,
                IV_PrintSecondContour = false,
                IV_SecondContourFeed = 0.01f,
                IV_SecondContourSpeed = 3000,
                IV_SeceondContourOffset = 0.4f,


                //FirstLayer
                FL_ContourFeed = 0.04f,
                FL_ContourSpeed = 1200,
                FL_InfillFeed = 0.035f,
                FL_InfillSpeed = 900,
                FL_InfillIncrement = 0.45f,
                FL_InfillOffset = 0.23f,
                FL_SecondLayerLower = 0.033f,
                FL_SupportFeed = 0.026f,
                FL_ModelSpace = 0.19f,


                //Raft
                SB_Feed = 0.01655f,
                SB_Speed = 4000,
                SB_ContourSpeed = 4000,
                SB_Increment = 4f,
                SB_InfillRotate = 60,
                SB_MinimalSupportArea = 0,
                SB_SupportPyramidAngle = 0,
                SB_HorizontalSpace = 0.9f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,


                //RaftBase
                SG_InfillFeed = 0.04f,
                SG_InfillSpeed = 4000,
                SG_InfillIncrement = 1f,
                SG_InfillOffset = 0,
                SG_InfillRotate = -60f,


                //RaftSupportBase
                SS_Feed = 0.0218888f,
                SS_Speed = 4000,
                SS_Increment = 0.38f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 10,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 1,

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,


                //BridgeDef
                BR_InfillFeed = 0.05f,
                BR_InfillSpeed = 4000,
                BR_InfillIncrement = 0.45f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0.0f,
                BR_MaxLenght = 20f,
                BR_EnlargeOffset = 0.6f,

                //RaftBrim
                RB_ContourOffset = 7f,
                RB_Feed = 0.12f,
                RB_Speed = 1200,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0,
                RB_Height = 0.32f,
                RB_CleaningLineLenght = 120f,
                RB_RaftDefaultHeight = 0.2f,
                RB_FanSpeed = 100,


                //RaftFirstTwoLayers
                R2_Feed = 0.04f,
                R2_Speed = 2700,
                R2_Quantity = 1,


                //RaftGap
                RG_Feed = 0.07f,
                RG_Speed = 2700,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,


                //RaftSupportShell
                RS_ContourOffset = 5f,
                RS_Feed = 0.032f,
                RS_Speed = 3300,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 3,

                //Retraction
                R_Back = 1.2f,
                R_Forward = 1.23f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2f,
                R_BackSupportModel = 0,
                R_ForwardSupportModel = 0,
                R_BackModelSupport = 0,
                R_ForwardModelSupport = 0,
                R_BackSpeed = 2200,
                R_ForwardSpeed = 2200,
                R_BackSpeedSupport = 0,
                R_ForwardSpeedSupport = 0,
                R_BackSupportModelSpeed = 0,
                R_ForwardSupportModelSpeed = 0,
                R_BackModelSupportSpeed = 0,
                R_ForwardModelSupportSpeed = 0,
                R_ForceBetweenContours = true,
                R_ForceOnZChange = true,


                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.50f,
                R_JumpLiftZ = 0,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0,
                NarrowSpaceRemovalOffset = 0.25f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 9000,
                NozzleOffsetHole = 0.22f,
                StartGCode = GCodeTemplates.zp76GhknG1a(21964),
                EndGCode = GCodeTemplates.zp76GhknG1a(26252),
                PolygonLenght = 20f,
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.035f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.42f,
                ContourExitFeed = 0f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1f,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.15f,
                CutContourStart = 0.5f,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0.0f,
                CutContourSupport = 0.15f,
                CutContourSupportStart = 0.5f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0f,

                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300

            };
        }

        /// <summary>
        /// Returns the thicker-layer profile, with SliceThickness 0.3 instead of 0.2 and the same
        /// NozzleDiameter 0.4. Many extrusion feeds are 1.6 times the standard ones. For example,
        /// VD_InfillFeed goes from 0.028 to 0.0448, FL_ContourFeed from 0.04 to 0.064,
        /// VB_InfillFeed from 0.035 to 0.056, and SG_InfillFeed from 0.04 to 0.064. Nearly every
        /// speed that changes is lower: VD_InfillSpeed 2800 to 1600, VT_InfillSpeed 4000 to 1800,
        /// RB_Speed 1200 to 600, IdleMoveSpeed 9000 to 4800. The bridge speeds are the exception,
        /// rising from 4000 to 4400 and from 2400 to 5000.
        /// </summary>
        public static Configuration CreateDraftProfile7()
        {
            // Not every feed follows the 1.6 ratio. VT_InfillFeed goes from 0.0305 to 0.0432,
            // SB_Feed from 0.01655 to 0.02272, and SS_Feed from 0.0218888 to 0.032. Several
            // visible-region infill offsets become 0: VD from 0.1, VT from -0.01, VB from -0.05,
            // and VS_Offset from 0.395. Other departures from the standard profile are SS_Quantity
            // 3 instead of 1, AvoidHoles 10 instead of 0, FL_ModelSpace 0.324 instead of 0.19,
            // CutContourSecondStart 0.6 instead of 0.8, and contour entrance and exit lengths of
            // 0.4.
            return new Configuration
            {
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                //Support
                EnableRaft = true,
                EnableSupport = true,

                //Cooling
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 1,

                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                //SlowLayerDef
                SL_ContourFeed = 0.064f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 10,


                //VisibleDef
                VD_ContourOffset = 0.28f,
                VD_InfillFeed = 0.0448f,
                VD_InfillSpeed = 1600,
                VD_InfillIncrement = 0.5f,
                VD_InfillOffset = 0.0f,
                VD_InfillRotate = 45f,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.032f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0.0f,
                VD_UseFanMaxSpeed = true,


                //VisibleTop
                VT_InfillFeed = 0.0432f,
                VT_InfillSpeed = 1800,
                VT_InfillIncrement = 0.379f,
                VT_InfillOffset = 0.0f,
                VT_InfillRotate = 45f,
                VT_PrintSecondContour = false,
                VT_SecondContourFeed = 0f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0.0f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = true,
                VT_SmallFeed = 0,


                //VisibleBottom
                VB_InfillFeed = 0.056f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.7f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 45f,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.0525f,
                VB_SecondContourSpeed = 2400,
                VB_SeceondContourOffset = 0.0f,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,


                //VisibleSmall
                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.65f,
                VS_NarrowSpaceMinimalArea = 4f,
                VS_Feed = 0.0304f,
                VS_Speed = 1600,
                VS_Increment = 0.6f,
                VS_Offset = 0.0f,
                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,


                //InvisibleDef
                IV_ContourFeed = 0.04f,
                IV_ContourSpeed = 3000,
                IV_ContourOffset = 0.45f,
                IV_InfillFeed = 0.064f,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.4f,
                IV_InfillSpeed = 3000,
                IV_InfillRotate = 45f,
                IV_PrintSecondContour = false,
                IV_SecondContourFeed = 0.016f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.5f,


                //FirstLayer
                FL_ContourFeed = 0.064f,
                FL_ContourSpeed = 900,
                FL_InfillFeed = 0.0448f,
                FL_InfillSpeed = 900,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0.14f,
                FL_SecondLayerLower = 0.033f,
                FL_SupportFeed = 0.032f,
                FL_ModelSpace = 0.324f,


                //Raft
                SB_Feed = 0.02272f,
                SB_Speed = 2400,
                SB_ContourSpeed = 2400,
                SB_Increment = 4f,
                SB_InfillRotate = 60f,
                SB_MinimalSupportArea = 0,
                SB_SupportPyramidAngle = 0,
                SB_HorizontalSpace = 0.9f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,


                //RaftBase
                SG_InfillFeed = 0.064f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 1f,
                SG_InfillOffset = 0f,
                SG_InfillRotate = -60f,


                //RaftSupportBase
                SS_Feed = 0.032f,
                SS_Speed = 3000,
                SS_Increment = 0.32f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 10,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 3,

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,


                //BridgeDef
                BR_InfillFeed = 0.07f,
                BR_InfillSpeed = 4400,
                BR_InfillIncrement = 0.55f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 5000,
                BR_SecondContourOffset = 0.0f,
                BR_MaxLenght = 20f,
                BR_EnlargeOffset = 0.6f,

                //RaftBrim
                RB_ContourOffset = 7f,
                RB_Feed = 0.12f,
                RB_Speed = 600,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0f,
                RB_Height = 0.32f,
                RB_CleaningLineLenght = 120f,
                RB_RaftDefaultHeight = 0.2f,
                RB_FanSpeed = 100,


                //RaftFirstTwoLayers
                R2_Feed = 0.04f,
                R2_Speed = 1800,
                R2_Quantity = 1,


                //RaftGap
                RG_Feed = 0.07f,
                RG_Speed = 2000,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,


                //RaftSupportShell
                RS_ContourOffset = 5f,
                RS_Feed = 0.032f,
                RS_Speed = 2600,
                RS_Increment = 0.5f,
                RS_InfillRotate = 10f,
                RS_Quantity = 3,

                //Retraction
                R_Back = 1.2f,
                R_Forward = 1.23f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2f,
                R_BackSupportModel = 0,
                R_ForwardSupportModel = 0,
                R_BackModelSupport = 0,
                R_ForwardModelSupport = 0,
                R_BackSpeed = 2200,
                R_ForwardSpeed = 2200,
                R_BackSpeedSupport = 0,
                R_ForwardSpeedSupport = 0,
                R_BackSupportModelSpeed = 0,
                R_ForwardSupportModelSpeed = 0,
                R_BackModelSupportSpeed = 0,
                R_ForwardModelSupportSpeed = 0,
                R_ForceBetweenContours = true,
                R_ForceOnZChange = true,


                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.50f,
                R_JumpLiftZ = 0,

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0,
                NarrowSpaceRemovalOffset = 0.25f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = 10,
                AvoidHolesOffset = 0.4f,
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 4800,
                NozzleOffsetHole = 0.22f,
                StartGCode = GCodeTemplates.zp76GhknG1a(21964),
                EndGCode = GCodeTemplates.zp76GhknG1a(26252),
                PolygonLenght = 20f,
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.03f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1f,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.15f,
                CutContourStart = 0.5f,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.6f,
                CutInfill = 0.0f,
                CutContourSupport = 0.15f,
                CutContourSupportStart = 0.5f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0f,

                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300
            };
        }
    }

}
