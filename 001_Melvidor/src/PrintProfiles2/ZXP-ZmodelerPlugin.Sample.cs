using PrintProfiles2;
using System.Linq;
using System.Windows;
using Melvidor.Classic.Configuration;
using Microsoft.Win32;
using Melvidor.Barframe.Helper;

namespace PrintProfiles2
{
    /// <summary>
    /// Provides the built-in print configuration profiles.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Creates the standard print configuration profile.
        /// </summary>
        public static Configuration CreateStandardProfile23()
        {
            // Builds the standard profile that the alternate and thicker-layer profiles are
            // compared against. Any property of Configuration that is not listed keeps whatever
            // the parameterless constructor gives it, so leaving a line out does not cause an
            // error.
            return new Configuration()
            {
                // Sets the printhead temperature
                TempExtruder = 253,

                // Sets the support printhead temperature
                SupportTempExtruder = 0,

                // Sets the Z-CORE bed temperature
                TempBed = 80,

                // Creates a raft for the model
                EnableRaft = true,

                // Use support for the model
                EnableSupport = true,

                // Turn on/off the *AUTOFAN MIN-MAX TIME* option
                AutofanEnable = false,

                // Sets the minimal printing time for a Z-CORE layer
                AutofanMinTime = 10,

                // Sets the maximal printing time for a Z-CORE layer
                AutofanMaxTime = 60,

                // Turn on/off the *AUTOFAN FIXED SPEED* option
                AutofanFixedEnabled = false,

                // Sets the fixed speed mode value
                AutofanFixedSpeed = 0.8f,

                // Sets the *VISIBLE BOTTOM FIRST* option
                VisibleBottomFirst = false,

                // Create Z-CORE first layer
                EnableFirstLayer = true,

                // Create Z-CORE bridge
                EnableBridge = true,

                // ------ SOLID ------

                // Sets the outer contour feed
                SL_ContourFeed = 0.03375f,

                // Sets the printhead speed in the Outer contour printing in mm/min
                SL_ContourSpeed = 20 * 60,

                // Sets the *OUTER CONTOUR OFFSET* option
                SL_ContourOffset = 0.22f,

                // Sets the minimal length of a single line segment
                SL_MinSegmentLength = 0.0015625f,

                // Sets the minimal snake segment length
                SL_MinSnakeLength = 0.0015625f,

                // Sets the layer minimal time
                SL_LayerMinimalTime = 5,

                // ------ VISIBLE ------

                // Sets the *OWN CONTOUR OFFSET* option
                VD_ContourOffset = 0.2f,

                // Sets the infill line density
                VD_InfillFeed = 0.042f,

                // Sets the infill line printing speed
                VD_InfillSpeed = 48 * 60,

                // Sets the infill line increment
                VD_InfillIncrement = 0.59f,

                // Sets the infill offset
                VD_InfillOffset = 0.10f,

                // Sets the angle of the Z-CORE infill
                VD_InfillRotate = 45f,

                // Sets a enable/disable flag for the inner contour printing
                VD_PrintSecondContour = false,

                // Sets the inner contour line density
                VD_SecondContourFeed = 0.015f,

                // Sets the inner contour printing speed
                VD_SecondContourSpeed = 48 * 60,

                // Sets the inner contour offset
                VD_SeceondContourOffset = 0.00f,

                // Sets a enable y/n for the 100% cooling fan speed functionality
                VD_UseFanMaxSpeed = true,




                // ------ INVISIBLE ------

                // Sets the invisible model part infill feed
                VT_InfillFeed = 0.02f,

                // Sets the invisible model part printing speed
                VT_InfillSpeed = 48 * 60,

                // Sets the invisible model part infill increment
                VT_InfillIncrement = 0.375f,

                // Sets an invisible model part printing offset
                VT_InfillOffset = 0.14f,

                // Sets an invisible model part printing angle
                VT_InfillRotate = 45f,

                // Prints second contour - invisible model part
                VT_PrintSecondContour = true,

                // Sets an invisible model part printing density
                VT_SecondContourFeed = 0.015f,

                // Sets an invisible model part printing speed
                VT_SecondContourSpeed = 48 * 60,

                // Sets an invisible model part printing offset
                VT_SeceondContourOffset = 0f,

                // Sets the offset to the visible part
                VT_OffsetToVisible = 0.4f,

                // Sets the eatvisible property
                VT_EatVisible = 2,

                // Sets the invisibleTopEatInvisible property
                VT_VisibleTopEatInvisible = 3f,

                // Sets the quantity property
                VT_Quantity = 8,

                // Sets the invisible surface quantity
                VT_SurfaceQuantity = 3,

                // Sets a enable y/n for the 100% cooling fan speed functionality
                VT_UseFanMaxSpeed = false,


                // -------------------------
                // Small feed
                VT_SmallFeed = 0.0000f,





                // ------ VISIBLE BOTTOM ------

                // Infill feed
                VB_InfillFeed = 0.0218f,

                // Infill speed
                VB_InfillSpeed = 48 * 60,

                // Infill line increment
                VB_InfillIncrement = 0.37f,

                // Infill started offset
                VB_InfillOffset = 0f,

                // Infill layer rotate
                VB_InfillRotate = 45f,

                // Prints second contour - bottom part
                VB_PrintSecondContour = false,

                // Second contour feed
                VB_SecondContourFeed = 0.015f,

                // Second contour speed
                VB_SecondContourSpeed = 48 * 60,

                // Second contour offset
                VB_SeceondContourOffset = 0f,

                // Offset to the visible part
                VB_OffsetToVisible = 0.4f,

                // Eatvisible property
                VB_EatVisible = 2f,

                // Bottom visible quantity
                VB_Quantity = 4,

                // Surface quantity
                VB_SurfaceQuantity = 1,




                // ------ MODEL SMALL ------

                // InvisibleNarrowSpace enable
                VS_Enable = true,

                // NarrowSpaceHandling offset
                VS_NarrowSpaceRemovalOffset = 0.65f,

                // NarrowSpaceHandling minimal area
                VS_NarrowSpaceMinimalArea = 10 / 2.5f,

                // InvisibleNarrowSpace feed
                VS_Feed = 0.014f,

                // InvisibleNarrowSpace speed
                VS_Speed = 1600,

                // InvisibleNarrowSpace increment
                VS_Increment = 0.6f,

                // InvisibleNarrowSpace offset
                VS_Offset = 0.325f,

                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,




                // ------ SUPPORT ------

                // Support contour feed
                IV_ContourFeed = 0.03f,

                // Support contour speed
                IV_ContourSpeed = 50 * 60,

                // Support contour offset
                IV_ContourOffset = 0.55f,

                // Support infill feed
                IV_InfillFeed = 0.03375f,

                // Support infil increment
                IV_InfillIncrement = 0.75f,

                // Support infill offset
                IV_InfillOffset = 0.55f,

                // Support infill speed
                IV_InfillSpeed = 4000,

                // Support layer rotate
                IV_InfillRotate = 45f,

                // Support print 2nd contour
                IV_PrintSecondContour = true,

                // Support second contour feed
                IV_SecondContourFeed = 0.015f,

                // Support second contour speed
                IV_SecondContourSpeed = 48 * 60,

                // Support second contour offset
                IV_SeceondContourOffset = 0.4f,




                // ------ FIRST LAYER ------
                FL_ContourFeed = 0.023f,
                FL_ContourSpeed = 2000,
                FL_InfillFeed = 0.018f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.33f,
                FL_InfillOffset = 0.34f,
                FL_SecondLayerLower = 0.07f,
                FL_SupportFeed = 0.035f,
                FL_ModelSpace = 0.07f,




                // ------ SPECIAL BLOCKS ------
                // Feed
                SB_Feed = 0.024f,

                // Speed
                SB_Speed = 5000,

                SB_ContourSpeed = 50 * 60,

                // Increment
                SB_Increment = 4f,

                SB_InfillRotate = 60f,

                SB_MinimalSupportArea = 0f,

                SB_SupportPyramidAngle = 0f,

                SB_HorizontalSpace = 0.75f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_Angle = 20,

                SB_ContourOffset = 1.25f * 0.4f,






                // ------ SUPPORT BUILD ------
                SG_InfillFeed = 0.05f,

                SG_InfillSpeed = 50 * 60,

                SG_InfillIncrement = 1f,

                SG_InfillOffset = 0f,

                SG_InfillRotate = -60f,





                // ------ SUPPORT SOLID ------
                SS_Feed = 0.019f,

                SS_Speed = 50 * 60,

                SS_Increment = 0.35f,

                SS_InfillOffset = 0f,

                SS_InfillRotate = 10f,

                SS_Enlarge = 2f,

                SS_Offset = 0f,

                SS_Quantity = 4,




                // ------ SUPPORT OFFSETS ------
                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,



                // ------ BRIDGE ------
                BR_InfillFeed = 0.05f,
                BR_InfillSpeed = 40 * 20,
                BR_InfillIncrement = 70 * 0.4f / 50,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 40 * 60,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 8f,
                BR_EnlargeOffset = 2 * 0.4f * 0.75f,





                // ------ RAFT BASE ------
                RB_ContourOffset = 9f,
                RB_Feed = 0.3f,
                RB_Speed = 15 * 60,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50,
                RB_RaftDefaultHeight = 0.2f,





                // ------ RAFT2 ------
                R2_Feed = 0.04f,
                R2_Speed = 40 * 60,
                R2_Quantity = 1,





                // ------ RAFT GRID ------
                RG_Feed = 0.05f,
                RG_Speed = 55 * 60,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,





                // ------ RAFT SUPPORT ------
                RS_ContourOffset = 5f,
                RS_Feed = 0.0345f,
                RS_Speed = 55 * 60,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 2,





                // ------ RETRACTING ------
                R_Back = 0.9f,
                R_Forward = 0.9f,
                R_BackSupport = 0f,
                R_ForwardSupport = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_MinLenght = 2f,
                R_BackSupportModel = 0f,
                R_ForwardSupportModel = 0f,
                R_BackModelSupport = 0f,
                R_ForwardModelSupport = 0f,
                R_BackSpeed = 1700,
                R_ForwardSpeed = 1700,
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
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,



                // ------ MULTI_PURPOSE_PARAMS ------

                // Slice thickness
                SliceThickness = 0.15f,

                // Nozzle diameter
                NozzleDiameter = 0.4f,

                // Edge connectors
                EnableEdgeConnectors = 0,

                // Narrow space removal offset
                NarrowSpaceRemovalOffset = 0.25f,

                // Narrow space minimal area
                NarrowSpaceMinimalArea = 10f,

                // Avoid holes
                AvoidHoles = 10f,

                // Avoid holes offset
                AvoidHolesOffset = 0.4f,

                // Raft - base - double contour
                RaftBaseDoubleContour = true,

                // Idle movement speed
                IdleMoveSpeed = 7200,

                // Nozzle offset for holes
                NozzleOffsetHole = 0.22f,

                // StartGCode - start GCode
                StartGCode = ResourceHelper.GetStringValue("Default_Configuration_Template_StartGCode"),

                // EndGCode - end GCode
                EndGCode = ResourceHelper.GetStringValue("Default_Configuration_Template_EndGCode"),

                // PolygonLenght - length of poly-lines
                PolygonLenght = 20f,

                // PolygonPercentage - percentage visible level of poly-lines
                PolygonPercentage = 50,

                // Cheapest travel computations limit
                CheapestTravelComputationsLimit = -1,

                // LashCorrectionX
                LashCorrectionX = 0f,

                // LashCorrectionY
                LashCorrectionY = 0f,

                // LashSwitchMargin
                LashSwitchMargin = 0f,

                // ContourEntranceAngle
                ContourEntranceAngle = -65f,

                // ContourEntranceLength
                ContourEntranceLength = 0.5f,

                // ContourEntranceFeed
                ContourEntranceFeed = 0.045f,

                // ContourExitAngle
                ContourExitAngle = -125f,

                // ContourExitLength
                ContourExitLength = 0.6f,

                // ContourExitFeed
                ContourExitFeed = 0f,

                // InfillLineStart
                InfillLineStart = true,

                // HideSeamsInCorners
                HideSeamsInCorners = true,

                // OffsetVisibleFirst
                OffsetVisibleFirst = 0.2f,

                // OffsetVisibleSecond
                OffsetVisibleSecond = 1f,

                // EnableVisibleDefInnerContour
                EnableVisibleDefInnerContour = false,

                // SimplifyDistanceContour
                SimplifyDistanceContour = 0.0015625f,

                // SimplifyDistanceSupport
                SimplifyDistanceSupport = 0.015625f,

                // IsSecondContourFirst
                IsSecondContourFirst = false,

                // IsSecondContourLast
                IsSecondContourLast = true,

                CutContour = 0.1f,

                CutContourStart = 0f,

                CutContourSecond = 0.6f,

                CutContourSecondStart = 0.8f,

                CutInfill = 0f,

                CutContourSupport = 0.1f,

                CutContourSupportStart = 0f,

                // SeamZigZag
                SeamZigZag = 0.25f,

                // SwitchExtruder
                SwitchExtruder = true,

                // Extruder ID for the model
                ExtruderNrModel = 0,

                // Extruder ID for the support structures
                ExtruderNrSupport = 1,

                // Extruder ID for the raft
                ExtruderNrRaft = 2,

                // OffsetDisappearPolygon
                OffsetDisappearPolygon = 0f,

                EnableMinimalPrintFeederate = true,

                MinimalPrintFeederate = 5 * 60
            };
        }

        /// <summary>
        /// Creates the alternate print configuration profile, which differs from the
        /// standard one by its support infill increment.
        /// </summary>
        public static Configuration CreateAlternateProfile9()
        {
            // This profile repeats the standard one value for value except IV_InfillIncrement,
            // which is 0 here and 0.75 in the standard profile. Every other assignment, including
            // the bridge, raft, retraction and start and end code settings, matches the standard
            // profile exactly.
            return new Configuration()
            {
                // Sets the printhead temperature
                TempExtruder = 253,

                // Sets the support printhead temperature
                SupportTempExtruder = 0,

                // Sets the Z-CORE bed temperature
                TempBed = 80,

                // Creates a raft for the model
                EnableRaft = true,

                // Use support for the model
                EnableSupport = true,

                // Turn on/off the *AUTOFAN MIN-MAX TIME* option
                AutofanEnable = false,

                // Sets the minimal printing time for a Z-CORE layer
                AutofanMinTime = 10,

                // Sets the maximal printing time for a Z-CORE layer
                AutofanMaxTime = 60,

                // Turn on/off the *AUTOFAN FIXED SPEED* option
                AutofanFixedEnabled = false,

                // Sets the fixed speed mode value
                AutofanFixedSpeed = 0.8f,

                // Sets the *VISIBLE BOTTOM FIRST* option
                VisibleBottomFirst = false,


                // Create Z-CORE first layer
                EnableFirstLayer = true,

                // Create Z-CORE bridge
                EnableBridge = true,


                // ------ SOLID ------

                // Sets the outer contour feed
                SL_ContourFeed = 0.03375f,

                // Sets the printhead speed in the Outer contour printing in mm/min
                SL_ContourSpeed = 20 * 60,

                // Sets the *OUTER CONTOUR OFFSET* option
                SL_ContourOffset = 0.22f,

                // Sets the minimal length of a single line segment
                SL_MinSegmentLength = 0.0015625f,

                // Sets the minimal snake segment length
                SL_MinSnakeLength = 0.0015625f,

                // Sets the layer minimal time
                SL_LayerMinimalTime = 5,


                // ------ VISIBLE ------

                // Sets the *OWN CONTOUR OFFSET* option
                VD_ContourOffset = 0.2f,

                // Sets the infill line density
                VD_InfillFeed = 0.042f,

                // Sets the infill line printing speed
                VD_InfillSpeed = 48 * 60,

                // Sets the infill line increment
                VD_InfillIncrement = 0.59f,

                // Sets the infill offset
                VD_InfillOffset = 0.10f,

                // Sets the angle of the Z-CORE infill
                VD_InfillRotate = 45f,

                // Sets a enable/disable flag for the inner contour printing
                VD_PrintSecondContour = false,

                // Sets the inner contour line density
                VD_SecondContourFeed = 0.015f,

                // Sets the inner contour printing speed
                VD_SecondContourSpeed = 48 * 60,

                // Sets the inner contour offset
                VD_SeceondContourOffset = 0.00f,

                // Sets a enable y/n for the 100% cooling fan speed functionality
                VD_UseFanMaxSpeed = true,


                // ------ INVISIBLE ------

                // Sets the invisible model part infill feed
                VT_InfillFeed = 0.02f,

                // Sets the invisible model part printing speed
                VT_InfillSpeed = 48 * 60,

                // Sets the invisible model part infill increment
                VT_InfillIncrement = 0.375f,

                // Sets an invisible model part printing offset
                VT_InfillOffset = 0.14f,

                // Sets an invisible model part printing angle
                VT_InfillRotate = 45f,

                // Prints second contour - invisible model part
                VT_PrintSecondContour = true,

                // Sets an invisible model part printing density
                VT_SecondContourFeed = 0.015f,

                // Sets an invisible model part printing speed
                VT_SecondContourSpeed = 48 * 60,

                // Sets an invisible model part printing offset
                VT_SeceondContourOffset = 0f,

                // Sets the offset to the visible part
                VT_OffsetToVisible = 0.4f,

                // Sets the eatvisible property
                VT_EatVisible = 2,

                // Sets the invisibleTopEatInvisible property
                VT_VisibleTopEatInvisible = 3f,

                // Sets the quantity property
                VT_Quantity = 8,

                // Sets the invisible surface quantity
                VT_SurfaceQuantity = 3,

                // Sets a enable y/n for the 100% cooling fan speed functionality
                VT_UseFanMaxSpeed = false,

                // -------------------------
                // Small feed
                VT_SmallFeed = 0.0000f,


                // ------ VISIBLE BOTTOM ------

                // Infill feed
                VB_InfillFeed = 0.0218f,

                // Infill speed
                VB_InfillSpeed = 48 * 60,

                // Infill line increment
                VB_InfillIncrement = 0.37f,

                // Infill started offset
                VB_InfillOffset = 0f,

                // Infill layer rotate
                VB_InfillRotate = 45f,

                // Prints second contour - bottom part
                VB_PrintSecondContour = false,

                // Second contour feed
                VB_SecondContourFeed = 0.015f,

                // Second contour speed
                VB_SecondContourSpeed = 48 * 60,

                // Second contour offset
                VB_SeceondContourOffset = 0f,

                // Offset to the visible part
                VB_OffsetToVisible = 0.4f,

                // Eatvisible property
                VB_EatVisible = 2f,

                // Bottom visible quantity
                VB_Quantity = 4,

                // Surface quantity
                VB_SurfaceQuantity = 1,



                // ------ MODEL SMALL ------

                // InvisibleNarrowSpace enable
                VS_Enable = true,

                // NarrowSpaceHandling offset
                VS_NarrowSpaceRemovalOffset = 0.65f,

                // NarrowSpaceHandling minimal area
                VS_NarrowSpaceMinimalArea = 10 / 2.5f,

                // InvisibleNarrowSpace feed
                VS_Feed = 0.014f,

                // InvisibleNarrowSpace speed
                VS_Speed = 1600,

                // InvisibleNarrowSpace increment
                VS_Increment = 0.6f,

                // InvisibleNarrowSpace offset
                VS_Offset = 0.325f,

                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,


                // ------ SUPPORT ------

                // Support contour feed
                IV_ContourFeed = 0.03f,

                // Support contour speed
                IV_ContourSpeed = 50 * 60,

                // Support contour offset
                IV_ContourOffset = 0.55f,

                // Support infill feed
                IV_InfillFeed = 0.03375f,

                // Support infil increment
                IV_InfillIncrement =  0f,

                // Support infill offset
                IV_InfillOffset = 0.55f,

                // Support infill speed
                IV_InfillSpeed = 4000,

                // Support layer rotate
                IV_InfillRotate = 45f,

                // Support print 2nd contour
                IV_PrintSecondContour = true,

                // Support second contour feed
                IV_SecondContourFeed = 0.015f,

                // Support second contour speed
                IV_SecondContourSpeed = 48 * 60,

                // Support second contour offset
                IV_SeceondContourOffset = 0.4f,



                // ------ FIRST LAYER ------
                FL_ContourFeed = 0.023f,
                FL_ContourSpeed = 2000,
                FL_InfillFeed = 0.018f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.33f,
                FL_InfillOffset = 0.34f,
                FL_SecondLayerLower = 0.07f,
                FL_SupportFeed = 0.035f,
                FL_ModelSpace = 0.07f,


                // ------ SPECIAL BLOCKS ------
                // Feed
                SB_Feed = 0.024f,

                // Speed
                SB_Speed = 5000,

                SB_ContourSpeed = 50 * 60,

                // Increment
                SB_Increment = 4f,

                SB_InfillRotate = 60f,

                SB_MinimalSupportArea = 0f,

                SB_SupportPyramidAngle = 0f,

                SB_HorizontalSpace = 0.75f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_Angle = 20,

                SB_ContourOffset = 1.25f * 0.4f,



                // ------ SUPPORT BUILD ------
                SG_InfillFeed = 0.05f,

                SG_InfillSpeed = 50 * 60,

                SG_InfillIncrement = 1f,

                SG_InfillOffset = 0f,

                SG_InfillRotate = -60f,



                // ------ SUPPORT SOLID ------
                SS_Feed = 0.019f,

                SS_Speed = 50 * 60,

                SS_Increment = 0.35f,

                SS_InfillOffset = 0f,

                SS_InfillRotate = 10f,

                SS_Enlarge = 2f,

                SS_Offset = 0f,

                SS_Quantity = 4,


                // ------ SUPPORT OFFSETS ------
                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,


                // ------ BRIDGE ------
                BR_InfillFeed = 0.05f,
                BR_InfillSpeed = 40 * 20,
                BR_InfillIncrement = 70 * 0.4f / 50,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 40 * 60,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 8f,
                BR_EnlargeOffset = 2 * 0.4f * 0.75f,


                // ------ RAFT BASE ------
                RB_ContourOffset = 9f,
                RB_Feed = 0.3f,
                RB_Speed = 15 * 60,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50,
                RB_RaftDefaultHeight = 0.2f,


                // ------ RAFT2 ------
                R2_Feed = 0.04f,
                R2_Speed = 40 * 60,
                R2_Quantity = 1,


                // ------ RAFT GRID ------
                RG_Feed = 0.05f,
                RG_Speed = 55 * 60,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,


                // ------ RAFT SUPPORT ------
                RS_ContourOffset = 5f,
                RS_Feed = 0.0345f,
                RS_Speed = 55 * 60,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 2,


                // ------ RETRACTING ------
                R_Back = 0.9f,
                R_Forward = 0.9f,
                R_BackSupport = 0f,
                R_ForwardSupport = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_MinLenght = 2f,
                R_BackSupportModel = 0f,
                R_ForwardSupportModel = 0f,
                R_BackModelSupport = 0f,
                R_ForwardModelSupport = 0f,
                R_BackSpeed = 1700,
                R_ForwardSpeed = 1700,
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
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,



                // ------ MULTI_PURPOSE_PARAMS ------

                // Slice thickness
                SliceThickness = 0.15f,

                // Nozzle diameter
                NozzleDiameter = 0.4f,

                // Edge connectors
                EnableEdgeConnectors = 0,

                // Narrow space removal offset
                NarrowSpaceRemovalOffset = 0.25f,

                // Narrow space minimal area
                NarrowSpaceMinimalArea = 10f,

                // Avoid holes
                AvoidHoles = 10f,

                // Avoid holes offset
                AvoidHolesOffset = 0.4f,

                // Raft - base - double contour
                RaftBaseDoubleContour = true,

                // Idle movement speed
                IdleMoveSpeed = 7200,

                // Nozzle offset for holes
                NozzleOffsetHole = 0.22f,

                // StartGCode - start GCode
                StartGCode = ResourceHelper.GetStringValue("Default_Configuration_Template_StartGCode"),

                // EndGCode - end GCode
                EndGCode = ResourceHelper.GetStringValue("Default_Configuration_Template_EndGCode"),

                // PolygonLenght - length of poly-lines
                PolygonLenght = 20f,

                // PolygonPercentage - percentage visible level of poly-lines
                PolygonPercentage = 50,

                // Cheapest travel computations limit
                CheapestTravelComputationsLimit = -1,

                // LashCorrectionX
                LashCorrectionX = 0f,

                // LashCorrectionY
                LashCorrectionY = 0f,

                // LashSwitchMargin
                LashSwitchMargin = 0f,

                // ContourEntranceAngle
                ContourEntranceAngle = -65f,

                // ContourEntranceLength
                ContourEntranceLength = 0.5f,

                // ContourEntranceFeed
                ContourEntranceFeed = 0.045f,

                // ContourExitAngle
                ContourExitAngle = -125f,

                // ContourExitLength
                ContourExitLength = 0.6f,

                // ContourExitFeed
                ContourExitFeed = 0f,

                // InfillLineStart
                InfillLineStart = true,

                // HideSeamsInCorners
                HideSeamsInCorners = true,

                // OffsetVisibleFirst
                OffsetVisibleFirst = 0.2f,

                // OffsetVisibleSecond
                OffsetVisibleSecond = 1f,

                // EnableVisibleDefInnerContour
                EnableVisibleDefInnerContour = false,

                // SimplifyDistanceContour
                SimplifyDistanceContour = 0.0015625f,

                // SimplifyDistanceSupport
                SimplifyDistanceSupport = 0.015625f,

                // IsSecondContourFirst
                IsSecondContourFirst = false,

                // IsSecondContourLast
                IsSecondContourLast = true,

                CutContour = 0.1f,

                CutContourStart = 0f,

                CutContourSecond = 0.6f,

                CutContourSecondStart = 0.8f,

                CutInfill = 0f,

                CutContourSupport = 0.1f,

                CutContourSupportStart = 0f,

                // SeamZigZag
                SeamZigZag = 0.25f,

                // SwitchExtruder
                SwitchExtruder = true,

                // Extruder ID for the model
                ExtruderNrModel = 0,

                // Extruder ID for the support structures
                ExtruderNrSupport = 1,

                // Extruder ID for the raft
                ExtruderNrRaft = 2,

                // OffsetDisappearPolygon
                OffsetDisappearPolygon = 0f,

                EnableMinimalPrintFeederate = true,

                MinimalPrintFeederate = 5 * 60
            };
        }

        /// <summary>
        /// Creates the print configuration profile with the thicker layer.
        /// </summary>
        public static Configuration CreateThickLayerProfile2()
        {
            // This profile raises SliceThickness from 0.15 to 0.2, which is a factor of 4/3.
            // Several feeds follow that same factor. SL_ContourFeed goes from 0.03375 to 0.045 and
            // IV_InfillFeed goes from 0.03375 to 0.045, because 0.03375 × 4/3 = 0.045. If
            // SliceThickness changes again, those two would need the new ratio.
            return new Configuration()
            {
                // Sets the printhead temperature
                TempExtruder = 253,

                // Sets the support printhead temperature
                SupportTempExtruder = 0,

                // Sets the Z-CORE bed temperature
                TempBed = 80,

                // Creates a raft for the model
                EnableRaft = true,

                // Use support for the model
                EnableSupport = true,

                // Turn on/off the *AUTOFAN MIN-MAX TIME* option
                AutofanEnable = false,

                // Sets the minimal printing time for a Z-CORE layer
                AutofanMinTime = 10,

                // Sets the maximal printing time for a Z-CORE layer
                AutofanMaxTime = 60,

                // Turn on/off the *AUTOFAN FIXED SPEED* option
                AutofanFixedEnabled = false,

                // Sets the fixed speed mode value
                AutofanFixedSpeed = 0.8f,

                // Sets the *VISIBLE BOTTOM FIRST* option
                VisibleBottomFirst = false,

                // Create Z-CORE first layer
                EnableFirstLayer = true,

                // Create Z-CORE bridge
                EnableBridge = true,

                // ------ SOLID ------

                // Sets the outer contour feed
                SL_ContourFeed = 0.045f,

                // Sets the printhead speed in the Outer contour printing in mm/min
                SL_ContourSpeed = 20 * 60,

                // Sets the *OUTER CONTOUR OFFSET* option
                SL_ContourOffset = 0.22f,

                // Sets the minimal length of a single line segment
                SL_MinSegmentLength = 0.0015625f,

                // Sets the minimal snake segment length
                SL_MinSnakeLength = 0.0015625f,

                // Sets the layer minimal time
                SL_LayerMinimalTime = 5,


                // ------ VISIBLE ------

                // Sets the *OWN CONTOUR OFFSET* option
                VD_ContourOffset = 0.2f,

                // Sets the infill line density
                VD_InfillFeed = 0.040f,

                // Sets the infill line printing speed
                VD_InfillSpeed = 40 * 60,

                // Sets the infill line increment
                VD_InfillIncrement = 0.5f,

                // Sets the infill offset
                VD_InfillOffset = 0.10f,

                // Sets the angle of the Z-CORE infill
                VD_InfillRotate = 45f,

                // Sets a enable/disable flag for the inner contour printing
                VD_PrintSecondContour = false,

                // Sets the inner contour line density
                VD_SecondContourFeed = 0.040f,

                // Sets the inner contour printing speed
                VD_SecondContourSpeed = 40 * 60,

                // Sets the inner contour offset
                VD_SeceondContourOffset = 0.00f,

                // Sets a enable/disable flag for the 100% cooling fan speed functionality
                VD_UseFanMaxSpeed = true,



                // ------ INVISIBLE ------

                // Sets the invisible model part infill feed
                VT_InfillFeed = 0.033f,

                // Sets the invisible model part printing speed
                VT_InfillSpeed = 2000,

                // Sets the invisible model part infill increment
                VT_InfillIncrement = 0.41f,

                // Sets an invisible model part printing offset
                VT_InfillOffset = 0.18f,

                // Sets an invisible model part printing angle
                VT_InfillRotate = 45f,

                // Prints second contour - invisible model part
                VT_PrintSecondContour = true,

                // Sets an invisible model part printing density
                VT_SecondContourFeed = 0.030f,

                // Sets an invisible model part printing speed
                VT_SecondContourSpeed = 40 * 60,

                // Sets an invisible model part printing offset
                VT_SeceondContourOffset = 0f,

                // Sets the offset to the visible part
                VT_OffsetToVisible = 0.4f,

                // Sets the eatvisible property
                VT_EatVisible = 2,

                // Sets the invisibleTopEatInvisible property
                VT_VisibleTopEatInvisible = 3f,

                // Sets the quantity property
                VT_Quantity = 6,

                // Sets the invisible surface quantity
                VT_SurfaceQuantity = 3,

                // Sets a enable y/n for the 100% cooling fan speed functionality
                VT_UseFanMaxSpeed = false,


                // -------------------------
                // Small feed
                VT_SmallFeed = 0.0000f,



                // ------ VISIBLE BOTTOM ------

                // Bottom infill feed
                VB_InfillFeed = 0.0406f,

                // Bottom infill speed
                VB_InfillSpeed = 40 * 60,

                // Bottom infill line increment
                VB_InfillIncrement = 0.5f,

                // Bottom infill started offset
                VB_InfillOffset = -0.1f,

                // Bottom infill layer rotate
                VB_InfillRotate = 45f,

                // Prints second contour - bottom part
                VB_PrintSecondContour = false,

                // Bottom second contour feed
                VB_SecondContourFeed = 0.035f,

                // Bottom second contour speed
                VB_SecondContourSpeed = 40 * 60,

                // Bottom second contour offset
                VB_SeceondContourOffset = 0f,

                // Bottom offset to the visible part
                VB_OffsetToVisible = 0.4f,

                // Bottom eatvisible property
                VB_EatVisible = 2,

                // Bottom visible quantity
                VB_Quantity = 3,

                // Bottom surface quantity
                VB_SurfaceQuantity = 1,




                // ------ MODEL SMALL ------

                // InvisibleNarrowSpace enable
                VS_Enable = true,

                // NarrowSpaceHandling offset
                VS_NarrowSpaceRemovalOffset = 0.65f,

                // NarrowSpaceHandling minimal area
                VS_NarrowSpaceMinimalArea = 10 / 2.5f,

                // InvisibleNarrowSpace feed
                VS_Feed = 0.021f,

                // InvisibleNarrowSpace speed
                VS_Speed = 1600,

                // InvisibleNarrowSpace increment
                VS_Increment = 0.6f,

                // InvisibleNarrowSpace offset
                VS_Offset = 0.325f,

                VS_MinSegmentLength = 0.0015625f,

                VS_MinSnakeLength = 0.0015625f,




                // ------ SUPPORT ------

                // Support contour feed
                IV_ContourFeed = 0.037f,

                // Support contour speed
                IV_ContourSpeed = 50 * 60,

                // Support contour offset
                IV_ContourOffset = 0.55f,

                // Support infill feed
                IV_InfillFeed = 0.045f,

                // Support infil increment
                IV_InfillIncrement = 0.75f,

                // Support infill offset
                IV_InfillOffset = 0.55f,

                // Support infill speed
                IV_InfillSpeed = 40 * 60,

                // Support layer rotate
                IV_InfillRotate = 45f,

                // Support print 2nd contour
                IV_PrintSecondContour = true,

                // Support second contour feed
                IV_SecondContourFeed = 0.025f,

                // Support second contour speed
                IV_SecondContourSpeed = 40 * 60,

                // Support second contour offset
                IV_SeceondContourOffset = 0.4f,



                // ------ FIRST LAYER ------
                FL_ContourFeed = 0.025f,
                FL_ContourSpeed = 2000,
                FL_InfillFeed = 0.016f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.45f,
                FL_InfillOffset = 0.45f,
                FL_SecondLayerLower = 0.01f,
                FL_SupportFeed = 0f,
                FL_ModelSpace = 0.02f,




                // ------ SPECIAL BLOCKS ------
                // Feed
                SB_Feed = 0.032f,

                // Speed
                SB_Speed = 50 * 60,

                SB_ContourSpeed = 50 * 60,

                // Increment
                SB_Increment = 4f,

                SB_InfillRotate = 60f,

                SB_MinimalSupportArea = 0f,

                SB_SupportPyramidAngle = 0f,

                SB_HorizontalSpace = 0.75f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_Angle = 20,

                SB_ContourOffset = 1.25f * 0.4f,






                // ------ SUPPORT BUILD ------
                SG_InfillFeed = 0.055f,

                SG_InfillSpeed = 3500,

                SG_InfillIncrement = 1f,

                SG_InfillOffset = 0f,

                SG_InfillRotate = -60f,





                // ------ SUPPORT SOLID ------
                SS_Feed = 0.0272f,

                SS_Speed = 50 * 60,

                SS_Increment = 0.39f,

                SS_InfillOffset = 0f,

                SS_InfillRotate = 10f,

                SS_Enlarge = 2f,

                SS_Offset = 0f,

                SS_Quantity = 3,




                // ------ SUPPORT OFFSETS ------
                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,



                // ------ BRIDGE ------
                BR_InfillFeed = 0.054f,
                BR_InfillSpeed = 20 * 60,
                BR_InfillIncrement = 70 * 0.4f / 50,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 40 * 60,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 20 * 0.4f,
                BR_EnlargeOffset = 2 * 0.4f * 0.75f,





                // ------ RAFT BASE ------
                RB_ContourOffset = 9f,
                RB_Feed = 0.3f,
                RB_Speed = 10 * 60,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50,
                RB_RaftDefaultHeight = 0.2f,





                // ------ RAFT2 ------
                R2_Feed = 0.04f,
                R2_Speed = 30 * 60,
                R2_Quantity = 1,





                // ------ RAFT GRID ------
                RG_Feed = 0.05f,
                RG_Speed = 50 * 60,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,





                // ------ RAFT SUPPORT ------
                RS_ContourOffset = 5f,
                RS_Feed = 0.0345f,
                RS_Speed = 50 * 60,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 2,





                // ------ RETRACTING ------
                R_Back = 0.9f,
                R_Forward = 0.9f,
                R_BackSupport = 0f,
                R_ForwardSupport = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_MinLenght = 2f,
                R_BackSupportModel = 0f,
                R_ForwardSupportModel = 0f,
                R_BackModelSupport = 0f,
                R_ForwardModelSupport = 0f,
                R_BackSpeed = 1700,
                R_ForwardSpeed = 1700,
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
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,



                // ------ MULTI_PURPOSE_PARAMS ------




                // Slice thickness
                SliceThickness = 0.2f,

                // Nozzle diameter
                NozzleDiameter = 0.4f,

                // Edge connectors
                EnableEdgeConnectors = 0,

                // Narrow space removal offset
                NarrowSpaceRemovalOffset = 0.25f,

                // Narrow space minimal area
                NarrowSpaceMinimalArea = 10f,

                // Avoid holes
                AvoidHoles = 10f,

                // Avoid holes offset
                AvoidHolesOffset = 0.4f,

                // Raft - base - double contour
                RaftBaseDoubleContour = true,

                // Idle movement speed
                IdleMoveSpeed = 90 * 60,

                // Nozzle offset for holes
                NozzleOffsetHole = 0.22f,

                // StartGCode - start GCode
                StartGCode = ResourceHelper.GetStringValue("Default_Configuration_Template_StartGCode"),

                // EndGCode - end GCode
                EndGCode = ResourceHelper.GetStringValue("Default_Configuration_Template_EndGCode"),

                // PolygonLenght - length of poly-lines
                PolygonLenght = 20f,

                // PolygonPercentage - percentage visible level of poly-lines
                PolygonPercentage = 50,

                // Cheapest travel computations limit
                CheapestTravelComputationsLimit = -1,

                // LashCorrectionX
                LashCorrectionX = 0f,

                // LashCorrectionY
                LashCorrectionY = 0f,

                // LashSwitchMargin
                LashSwitchMargin = 0f,

                // ContourEntranceAngle
                ContourEntranceAngle = -65f,

                // ContourEntranceLength
                ContourEntranceLength = 0.5f,

                // ContourEntranceFeed
                ContourEntranceFeed = 0.045f,

                // ContourExitAngle
                ContourExitAngle = -125f,

                // ContourExitLength
                ContourExitLength = 0.6f,

                // ContourExitFeed
                ContourExitFeed = 0f,

                // InfillLineStart
                InfillLineStart = true,

                // HideSeamsInCorners
                HideSeamsInCorners = true,

                // OffsetVisibleFirst
                OffsetVisibleFirst = 0.2f,

                // OffsetVisibleSecond
                OffsetVisibleSecond = 1f,

                // EnableVisibleDefInnerContour
                EnableVisibleDefInnerContour = false,

                // SimplifyDistanceContour
                SimplifyDistanceContour = 0.0015625f,

                // SimplifyDistanceSupport
                SimplifyDistanceSupport = 0.015625f,

                // IsSecondContourFirst
                IsSecondContourFirst = false,

                // IsSecondContourLast
                IsSecondContourLast = true,

                CutContour = 0.01f,

                CutContourStart = 0f,

                CutContourSecond = 0.6f,

                CutContourSecondStart = 0.8f,

                CutInfill = 0f,

                CutContourSupport = 0.01f,

                CutContourSupportStart = 0f,

                // SeamZigZag
                SeamZigZag = 0.25f,

                // SwitchExtruder
                SwitchExtruder = true,

                // Extruder ID for the model
                ExtruderNrModel = 0,

                // Extruder ID for the support structures
                ExtruderNrSupport = 1,

                // Extruder ID for the raft
                ExtruderNrRaft = 2,

                // OffsetDisappearPolygon
                OffsetDisappearPolygon = 0f,

                EnableMinimalPrintFeederate = true,

                MinimalPrintFeederate = 5 * 60
            };
        }
    }
}
