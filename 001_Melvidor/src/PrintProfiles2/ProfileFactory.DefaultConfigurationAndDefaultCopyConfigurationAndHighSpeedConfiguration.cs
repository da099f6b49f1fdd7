/*
 * Builds three ready-made printing profiles as Configuration objects, one per static factory
 * method, by filling the listed settings through an object initializer and returning the result.
 * The methods share no state and need no call order. Each call constructs and returns a new
 * object, so a caller may alter its result without touching what a later call returns. The default
 * and copy methods assign identical values. The high-speed method keeps the same feeds, offsets,
 * increments, temperatures and extruder numbers and changes only seventeen speed and timing
 * values. All three take their start and end G-code from the same two GetTemplate calls.
 */
namespace PrintProfiles2
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the baseline profile. Every property named below gets a literal except
        /// StartGCode and EndGCode, which are fetched from GCodeResources.GCodeTemplates again on
        /// each call. Properties of Configuration not named here keep whatever the type itself
        /// gives them, because an object initializer runs the listed setters only after the
        /// constructor has finished. A value meant to hold for all three profiles is written out
        /// separately in each factory method, so editing it here leaves
        /// CreateDefaultCopyConfiguration and CreateHighSpeedConfiguration as they were.
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateDefaultConfiguration()
        {
            // Several settings pair a switch with its parameters, and the parameters are filled in
            // even while the switch is off. AutofanFixedEnabled is false yet AutofanFixedSpeed
            // holds 0.4. VD_, VB_, IV_ and BR_PrintSecondContour are false yet keep second-contour
            // feeds, speeds or offsets. So the object carries concrete numbers for these groups
            // whichever way the switch is later set. Of the five PrintSecondContour flags,
            // VT_PrintSecondContour is the only one set true. SwitchExtruder is true with
            // ExtruderNrModel 0, ExtruderNrSupport 1 and ExtruderNrRaft 2, three distinct numbers.
            return new Melvidor.Classic.Configuration.Configuration
            {
                // CONFIGURATION
                TempExtruder = 255,
                SupportTempExtruder = 0,
                TempBed = 65,
                EnableRaft = true,
                EnableSupport = true,

                // AUTOFAN
                AutofanEnable = true,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0.4f,

                // LAYER
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,
                SL_ContourFeed = 0.0612054f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.28f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 10,

                // VISIBLE DEFLECTION
                VD_ContourOffset = 0.26f,
                VD_InfillFeed = 0.05626569f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.52f,
                VD_InfillOffset = 0,
                VD_InfillRotate = 45,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.02f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0,
                VD_UseFanMaxSpeed = true,

                // VISIBLE THORNS
                VT_InfillFeed = 0.04539833f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.41f,
                VT_InfillOffset = 0.216f,
                VT_InfillRotate = 45,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.05379583f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = -0.05f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = false,
                VT_SmallFeed = 0.065718f,
                VT_SmallRemovalOffset = 0.65f,

                // VISIBLE BASE
                VB_InfillFeed = 0.05132598f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.65f,
                VB_InfillOffset = -0.15f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.0200f,
                VB_SecondContourSpeed = 1200,
                VB_SeceondContourOffset = 0,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 5,
                VB_SurfaceQuantity = 1,

                // VERTICAL SPASE
                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.65f,
                VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.02465155f,
                VS_Speed = 3300,
                VS_Increment = 0.4f,
                VS_Offset = 0.3f,
                VS_MinSegmentLength = 0.8f,
                VS_MinSnakeLength = 0.5f,

                // INVISIBLE
                IV_ContourFeed = 0.05379583f,
                IV_ContourSpeed = 3000,
                IV_ContourOffset = 0.5f,
                IV_InfillFeed = 0.1007231f,
                IV_InfillIncrement = 0.8f,
                IV_InfillOffset = 0.66f,
                IV_InfillSpeed = 2400,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = false,
                IV_SecondContourFeed = 0.0380108f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.45f,

                // FIRST LAYER
                FL_ContourFeed = 0.05132598f,
                FL_ContourSpeed = 1500,
                FL_InfillFeed = 0.05132598f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.4f,
                FL_InfillOffset = 0.24f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.05379583f,
                FL_ModelSpace = 0.115f,

                // SUPPORT BASE
                SB_Feed = 0.03650685f,
                SB_Speed = 2400,
                SB_ContourSpeed = 2400,
                SB_Increment = 3.5f,
                SB_InfillRotate = 0,
                SB_MinimalSupportArea = 0,
                SB_SupportPyramidAngle = 0,
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,

                // SUPPORT GRID
                SG_InfillFeed = 0.06614511f,
                SG_InfillSpeed = 1500,
                SG_InfillIncrement = 0.9f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 90f,

                // SUPPORT SUPPORT
                SS_Feed = 0.05132598f,
                SS_Speed = 2100,
                SS_Increment = 0.48f,
                SS_InfillOffset = 0.24f,
                SS_InfillRotate = 0,
                SS_Enlarge = 2,
                SS_Offset = 0,
                SS_Quantity = 3,

                // SUPPORT OFFSET
                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,

                // BRIDGE
                BR_InfillFeed = 0.05379583f,
                BR_InfillSpeed = 4000,
                BR_InfillIncrement = 0.8f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 20f,
                BR_EnlargeOffset = 0.6f,

                // RAFT BASE
                RB_ContourOffset = 9f,
                RB_Feed = 0.30f,
                RB_Speed = 600,
                RB_Increment = 4,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0,
                RB_Height = 0.19f,
                RB_CleaningLineLenght = 100f,
                RB_RaftDefaultHeight = 0.2f,
                RB_FanSpeed = 0,

                // RAFT SUPPORT
                R2_Feed = 0.07f,
                R2_Speed = 2000,
                R2_Quantity = 1,

                // RAFT GRID
                RG_Feed = 0.05f,
                RG_Speed = 3000,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                // RAFT SURFACE
                RS_ContourOffset = 5f,
                RS_Feed = 0.03f,
                RS_Speed = 3000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 3,

                // SEQUENCE PARAMETERS
                R_Back = 1.20f,
                R_Forward = 1.215f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2,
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
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,
                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.85f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = 10f,
                AvoidHolesOffset = 0.4f,
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 7200,
                NozzleOffsetHole = 0.3f,
                StartGCode = GCodeResources.GCodeTemplates.GetTemplate(21964),
                EndGCode = GCodeResources.GCodeTemplates.GetTemplate(22766),
                PolygonLenght = 20f,
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0306027f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0306027f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1f,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.4f,
                CutContourSecondStart = 0.4f,
                CutInfill = 0f,
                CutContourSupport = 0f,
                CutContourSupportStart = 0f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0f,
                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300,
            };
        }

        /// <summary>
        /// Returns a profile whose assigned values, including the two GetTemplate calls, match
        /// CreateDefaultConfiguration line for line. It builds its own object rather than calling
        /// that method, so a later edit to either method is not picked up by the other, and the two
        /// can drift apart unnoticed. Since both use new, callers always receive two separate
        /// objects even while their contents are equal.
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateDefaultCopyConfiguration()
        {
            // Some values come in matching pairs that an edit should keep in view. CutContour and
            // CutContourStart are both 0.16, and CutContourSecond and CutContourSecondStart are
            // both 0.4. SimplifyDistanceSupport, at 0.015625, is ten times
            // SimplifyDistanceContour, at 0.0015625. SL_MinSegmentLength and SL_MinSnakeLength
            // equal that contour simplify distance. ContourEntranceFeed and ContourExitFeed share
            // 0.0306027, and ContourEntranceLength and ContourExitLength share 0.4.
            return new Melvidor.Classic.Configuration.Configuration
            {
                // CONFIGURATION
                TempExtruder = 255,
                SupportTempExtruder = 0,
                TempBed = 65,
                EnableRaft = true,
                EnableSupport = true,

                // AUTOFAN
                AutofanEnable = true,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0.4f,

                // LAYER
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,
                SL_ContourFeed = 0.0612054f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.28f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 10,

                // VISIBLE DEFLECTION
                VD_ContourOffset = 0.26f,
                VD_InfillFeed = 0.05626569f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.52f,
                VD_InfillOffset = 0,
                VD_InfillRotate = 45,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.02f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0,
                VD_UseFanMaxSpeed = true,

                // VISIBLE THORNS
                VT_InfillFeed = 0.04539833f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.41f,
                VT_InfillOffset = 0.216f,
                VT_InfillRotate = 45,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.05379583f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = -0.05f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = false,
                VT_SmallFeed = 0.065718f,
                VT_SmallRemovalOffset = 0.65f,

                // VISIBLE BASE
                VB_InfillFeed = 0.05132598f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.65f,
                VB_InfillOffset = -0.15f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.0200f,
                VB_SecondContourSpeed = 1200,
                VB_SeceondContourOffset = 0,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 5,
                VB_SurfaceQuantity = 1,

                // VERTICAL SPASE
                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.65f,
                VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.02465155f,
                VS_Speed = 3300,
                VS_Increment = 0.4f,
                VS_Offset = 0.3f,
                VS_MinSegmentLength = 0.8f,
                VS_MinSnakeLength = 0.5f,

                // INVISIBLE
                IV_ContourFeed = 0.05379583f,
                IV_ContourSpeed = 3000,
                IV_ContourOffset = 0.5f,
                IV_InfillFeed = 0.1007231f,
                IV_InfillIncrement = 0.8f,
                IV_InfillOffset = 0.66f,
                IV_InfillSpeed = 2400,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = false,
                IV_SecondContourFeed = 0.0380108f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.45f,

                // FIRST LAYER
                FL_ContourFeed = 0.05132598f,
                FL_ContourSpeed = 1500,
                FL_InfillFeed = 0.05132598f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.4f,
                FL_InfillOffset = 0.24f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.05379583f,
                FL_ModelSpace = 0.115f,

                // SUPPORT BASE
                SB_Feed = 0.03650685f,
                SB_Speed = 2400,
                SB_ContourSpeed = 2400,
                SB_Increment = 3.5f,
                SB_InfillRotate = 0,
                SB_MinimalSupportArea = 0,
                SB_SupportPyramidAngle = 0,
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,

                // SUPPORT GRID
                SG_InfillFeed = 0.06614511f,
                SG_InfillSpeed = 1500,
                SG_InfillIncrement = 0.9f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 90f,

                // SUPPORT SUPPORT
                SS_Feed = 0.05132598f,
                SS_Speed = 2100,
                SS_Increment = 0.48f,
                SS_InfillOffset = 0.24f,
                SS_InfillRotate = 0,
                SS_Enlarge = 2,
                SS_Offset = 0,
                SS_Quantity = 3,

                // SUPPORT OFFSET
                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,

                // BRIDGE
                BR_InfillFeed = 0.05379583f,
                BR_InfillSpeed = 4000,
                BR_InfillIncrement = 0.8f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 20f,
                BR_EnlargeOffset = 0.6f,

                // RAFT BASE
                RB_ContourOffset = 9f,
                RB_Feed = 0.30f,
                RB_Speed = 600,
                RB_Increment = 4,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0,
                RB_Height = 0.19f,
                RB_CleaningLineLenght = 100f,
                RB_RaftDefaultHeight = 0.2f,
                RB_FanSpeed = 0,

                // RAFT SUPPORT
                R2_Feed = 0.07f,
                R2_Speed = 2000,
                R2_Quantity = 1,

                // RAFT GRID
                RG_Feed = 0.05f,
                RG_Speed = 3000,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                // RAFT SURFACE
                RS_ContourOffset = 5f,
                RS_Feed = 0.03f,
                RS_Speed = 3000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 3,

                // SEQUENCE PARAMETERS
                R_Back = 1.20f,
                R_Forward = 1.215f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2,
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
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,
                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.85f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = 10f,
                AvoidHolesOffset = 0.4f,
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 7200,
                NozzleOffsetHole = 0.3f,
                StartGCode = GCodeResources.GCodeTemplates.GetTemplate(21964),
                EndGCode = GCodeResources.GCodeTemplates.GetTemplate(22766),
                PolygonLenght = 20f,
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0306027f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0306027f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1f,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.4f,
                CutContourSecondStart = 0.4f,
                CutInfill = 0f,
                CutContourSupport = 0f,
                CutContourSupportStart = 0f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0f,
                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300,
            };
        }

        /// <summary>
        /// Returns a faster variant of the default profile. It halves SL_LayerMinimalTime from 10
        /// to 5 and raises sixteen speeds. IV_InfillSpeed goes from 2400 to 3600, RB_Speed from 600
        /// to 900, R2_Speed from 2000 to 3000 and SS_Speed from 2100 to 3000, each a factor of
        /// about 1.5. VT_InfillSpeed goes from 2000 to 2700, IV_ContourSpeed from 3000 to 3900 and
        /// IdleMoveSpeed from 7200 to 8000. Every Feed, Offset, Increment, Rotate and Quantity
        /// value, the temperatures, the R_ settings and the G-code templates equal those in
        /// CreateDefaultConfiguration.
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateHighSpeedConfiguration()
        {
            // Several speeds stay at their default values here: BR_InfillSpeed 4000,
            // FL_ContourSpeed 1500, FL_InfillSpeed 1800 and SL_ContourSpeed 1200. The
            // second-contour speeds of VD, VB, IV and BR also stay at 2400, 1200, 2400 and 2400,
            // as do R_BackSpeed and R_ForwardSpeed at 2200 and MinimalPrintFeederate at 300.
            // VT_SecondContourSpeed, by contrast, rises from 2400 to 3300. Because this method
            // changes speeds but no feeds, IV_InfillFeed stays 0.1007231 while IV_InfillSpeed
            // moves from 2400 to 3600. Any retuning of a group's feed must therefore be done here
            // explicitly.
            return new Melvidor.Classic.Configuration.Configuration
            {
                // CONFIGURATION
                TempExtruder = 255,
                SupportTempExtruder = 0,
                TempBed = 65,
                EnableRaft = true,
                EnableSupport = true,

                // AUTOFAN
                AutofanEnable = true,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0.4f,

                // LAYER
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,
                SL_ContourFeed = 0.0612054f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.28f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 5,

                // VISIBLE DEFLECTION
                VD_ContourOffset = 0.26f,
                VD_InfillFeed = 0.05626569f,
                VD_InfillSpeed = 2700,
                VD_InfillIncrement = 0.52f,
                VD_InfillOffset = 0,
                VD_InfillRotate = 45,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.02f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0,
                VD_UseFanMaxSpeed = true,

                // VISIBLE THORNS
                VT_InfillFeed = 0.04539833f,
                VT_InfillSpeed = 2700,
                VT_InfillIncrement = 0.41f,
                VT_InfillOffset = 0.216f,
                VT_InfillRotate = 45,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.05379583f,
                VT_SecondContourSpeed = 3300,
                VT_SeceondContourOffset = -0.05f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = false,
                VT_SmallFeed = 0.065718f,
                VT_SmallRemovalOffset = 0.65f,

                // VISIBLE BASE
                VB_InfillFeed = 0.05132598f,
                VB_InfillSpeed = 2700,
                VB_InfillIncrement = 0.65f,
                VB_InfillOffset = -0.15f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.0200f,
                VB_SecondContourSpeed = 1200,
                VB_SeceondContourOffset = 0,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 5,
                VB_SurfaceQuantity = 1,

                // VERTICAL SPASE
                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.65f,
                VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.02465155f,
                VS_Speed = 3600,
                VS_Increment = 0.4f,
                VS_Offset = 0.3f,
                VS_MinSegmentLength = 0.8f,
                VS_MinSnakeLength = 0.5f,

                // INVISIBLE
                IV_ContourFeed = 0.05379583f,
                IV_ContourSpeed = 3900,
                IV_ContourOffset = 0.5f,
                IV_InfillFeed = 0.1007231f,
                IV_InfillIncrement = 0.8f,
                IV_InfillOffset = 0.66f,
                IV_InfillSpeed = 3600,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = false,
                IV_SecondContourFeed = 0.0380108f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.45f,

                // FIRST LAYER
                FL_ContourFeed = 0.05132598f,
                FL_ContourSpeed = 1500,
                FL_InfillFeed = 0.05132598f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.4f,
                FL_InfillOffset = 0.24f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.05379583f,
                FL_ModelSpace = 0.115f,

                // SUPPORT BASE
                SB_Feed = 0.03650685f,
                SB_Speed = 3000,
                SB_ContourSpeed = 3000,
                SB_Increment = 3.5f,
                SB_InfillRotate = 0,
                SB_MinimalSupportArea = 0,
                SB_SupportPyramidAngle = 0,
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,

                // SUPPORT GRID
                SG_InfillFeed = 0.06614511f,
                SG_InfillSpeed = 2100,
                SG_InfillIncrement = 0.9f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 90f,

                // SUPPORT SUPPORT
                SS_Feed = 0.05132598f,
                SS_Speed = 3000,
                SS_Increment = 0.48f,
                SS_InfillOffset = 0.24f,
                SS_InfillRotate = 0,
                SS_Enlarge = 2,
                SS_Offset = 0,
                SS_Quantity = 3,

                // SUPPORT OFFSET
                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,

                // BRIDGE
                BR_InfillFeed = 0.05379583f,
                BR_InfillSpeed = 4000,
                BR_InfillIncrement = 0.8f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 20f,
                BR_EnlargeOffset = 0.6f,

                // RAFT BASE
                RB_ContourOffset = 9f,
                RB_Feed = 0.30f,
                RB_Speed = 900,
                RB_Increment = 4,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0,
                RB_Height = 0.19f,
                RB_CleaningLineLenght = 100f,
                RB_RaftDefaultHeight = 0.2f,
                RB_FanSpeed = 0,

                // RAFT SUPPORT
                R2_Feed = 0.07f,
                R2_Speed = 3000,
                R2_Quantity = 1,

                // RAFT GRID
                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                // RAFT SURFACE
                RS_ContourOffset = 5f,
                RS_Feed = 0.03f,
                RS_Speed = 3600,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Quantity = 3,

                // SEQUENCE PARAMETERS
                R_Back = 1.20f,
                R_Forward = 1.215f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2,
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
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,
                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.85f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = 10f,
                AvoidHolesOffset = 0.4f,
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 8000,
                NozzleOffsetHole = 0.3f,
                StartGCode = GCodeResources.GCodeTemplates.GetTemplate(21964),
                EndGCode = GCodeResources.GCodeTemplates.GetTemplate(22766),
                PolygonLenght = 20f,
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0306027f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0306027f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1f,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.4f,
                CutContourSecondStart = 0.4f,
                CutInfill = 0f,
                CutContourSupport = 0f,
                CutContourSupportStart = 0f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0f,
                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300,
            };
        }

    }
}
