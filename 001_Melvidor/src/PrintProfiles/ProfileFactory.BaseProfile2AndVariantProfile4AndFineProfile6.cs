using System.Linq;
using Melvidor.Configuration;

namespace PrintProfiles
{
    /// <summary>
    /// Holds no state of its own, only three static methods that each write out a complete
    /// parameter list. No value is derived from another profile or from a shared default, so a
    /// change meant for all presets has to be repeated in every method. Every method constructs a
    /// new object, so no two callers ever share the same Configuration instance.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds the 0.3 mm layer set with a 0.4 NozzleDiameter, so the layer is 75 percent of the
        /// nozzle. A new Configuration is constructed on every call and handed to the caller.
        /// Changing one returned object therefore never alters what a later call returns or what
        /// the other two methods produce.
        /// </summary>
        public static Configuration CreateBaseProfile2()
        {
            // Each ES_PurgeAfterChange value is the matching ES_RetractionBeforeChange distance
            // plus the normal forward move for that material. For the model that is 20 + 0.8
            // (R_Forward) = 20.8, and for support 20 + 2.02 (R_ForwardSupport) = 22.02. Nothing
            // here computes the sum, so a change to R_Forward, R_ForwardSupport or either 20 means
            // changing the purge figure by hand to keep it.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f, //Minimum infill segment length
                InfillMinimalSnakeLength = 0.2f, //Minimum infill snake length 
                SimplifyPolygonModel = 0.00625f, //Slicing simplify ratio (model) 
                SimplifyPolygonSupport = 0.0625f, //Slicing simplify ratio (support)
                LayerMinTimeInfillSlow = 10, //Minimum layer time for slow down (seconds) 
                PolygonMinTimeContourSlow = 3.0f, //Minimum contour time for slow down (seconds) 
                PolygonContourSlowRatio = 1.0f, //Contour speed ratio 
                MinSpeedLimit = 300, //Minimum travel speed 

                OffsetTopBottomGeneration = 0.25f, //Top - bottom surface generation offset 

                PrintInternalContoursFirst = true, //Print internal contours first 
                AvoidHoles = 10, //Avoid holes (ratio area to perimeter formula) 
                AvoidHolesOffset = 0.4f, //Precision of avoiding tiny holes 

                LinearAdvanceKFactor = 0.0f, //Linear advance K factor 

                TempExtruder = 210, //Extruder temperature 
                SupportTempExtruder = 220, //Support extruder temperature 
                TempBed = 40, //Platform heater temperature
                TempChamber = 40, //Warming chamber heater temperature 
                LowTempModel = 90, //Temperature during idle (model) 
                LowTempSupport = 90, //Temperature during idle (support)
                WarmingTimeFromLowTempModel = 90, //Warming-up time from minimum temperature (model)
                WarmingTimeFromLowTempSupport = 90, //Warming-up time from minimum temperature (support)
                WarmingMarginTimeFromLowTempModel = 10, //Warming correction margin (model)
                WarmingMarginTimeFromLowTempSupport = 10, //Warming correction margin (support)

                AutofanMinTime = 10, //Autofan minimal layer time (s)
                AutofanMinTimeSpeed = 100, //Autofan speed for minimal layer time (%)
                AutofanMaxTime = 100, //Autofan maximum layer time (s)
                AutofanMaxTimeSpeed = 60, //Autofan speed for maximum layer time (%)
                AutofanFixedEnabled = true, //Fixed speed setting in gcode
                AutofanFixedSpeed = 100, //Fixed speed

                VD_FanSpeed = 60, //Device fan
                VT_FanSpeed = 50, //Contour fan
                VB_FanSpeed = 0, //Infill fan
                FL_FanSpeed = 50, //Support fan
                SG_SS_FanSpeed = 40, //Grid and Support fan
                BR_FanSpeed = 80, //Bridges fan
                Raft_FanSpeed = 0, //Raft fan

                SL_ContourFeed = 0.0575f, //First Layer outline (contour) feed [mm/stp] 
                SL_ContourSpeed = 1200, //First Layer outline (contour) speed [ step/s] 
                SL_ContourOffset = 0.22f, //First Layer outline (contour) offset [mm] 

                ShrinkageCompensation = 0.22f, //Compensation for dimensional defects (horizontal shrinkage) [%] 
                NozzleOffsetHole = 0.32f, //Holes size compensation: (NoV) - for < NoV = 0.5, for > NoV = 0.0 

                VD_InfillFeed = 0.0696f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0696 
                VD_InfillSpeed = 4800, //Infill speed [step/s] 
                VD_InfillIncrement = 0.6f, //Infill line distance [mm], for VD set 0.6-0.7
                VD_InfillOffset = 0.4f, //Infill offset [mm] 
                VD_InfillRotate = 45f, //Infill line angle° 

                VD_PrintContour = true, //Print outline (contour) 
                VD_ContourFeed = 0.0696f, //Outline (contour) feed [mm/stp] 
                VD_ContourSpeed = 5000, //Outline (contour) speed [step/s] 
                VD_ContourOffset = 0.4f, //Outline (contour) offset [mm] 
                VD_Enlarge = 2.0f, //Device enlargement [mm] 

                VT_InfillFeed = 0.044f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0693 
                VT_InfillSpeed = 2100, //Infill speed [step/s] 
                VT_InfillIncrement = 0.38f, //Infill line distance [mm], for 0.3 set 0.375, for 1.85 set 0.44, for 2.0 set 0.475
                VT_InfillOffset = 0.38f, //Infill offset [mm] 
                VT_InfillRotate = 45f, //Infill line angle° 

                VT_PrintContour = true, //Print outline (contour) 
                VT_ContourFeed = 0.0721f, //Outline (contour) feed [mm/stp] 
                VT_ContourSpeed = 4000, //Outline (contour) speed [step/s] 
                VT_ContourOffset = 0.23f, //Outline (contour) offset [mm] 
                VT_Enlarge = 2.0f, //Extension of outline (contour) [mm] 
                VT_Quantity = 7, //Number of inner outlines (include device outline) 
                VT_SurfaceQuantity = 4, //Number of external outlines (contour) 

                VTS_Feed = 0.0545f, //Additional surface extrusion [mm/stp] - 

                VTS_MaxWallThickness = 2.23f, //Maximum thickness of thick wall [mm] - 

                VB_InfillFeed = 0.0537f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0537 

                VB_InfillSpeed = 2400, //Infill speed [step/s] 
                VB_InfillIncrement = 0.52f, //Infill line distance [mm], for 0.3 set 0.52, for 2.0 set 0.65 
                VB_InfillOffset = 0.325f, //Infill offset [mm] 
                VB_InfillRotate = 75f, //Infill line angle° 

                VB_PrintContour = true, //Print outline (contour)
                VB_InfillConnectors = true, //Continous infill connections

                VB_ContourFeed = 0.0527f, //Outline (contour) feed [mm/stp] 
                VB_ContourSpeed = 3000, //Outline (contour) speed [step/s] 
                VB_ContourOffset = 0.275f, //Outline (contour) offset [mm] 
                VB_Enlarge = 2.0f, //Extension of outline (contour) [mm] 
                VB_Quantity = 3, //Number of inner outlines (include device outline) 
                VB_SurfaceQuantity = 1, //Number of external outlines (contour) 

                VS_Enable = true, //Vase Mode
                VS_Feed = 0.0454f, //Vase [mm/stp] 
                VS_Speed = 2100, //Vase speed [step/s], for 5-175 set 0.0545, for 170-185 upper than 0.0687 
                VS_Increment = 0.4f, //Vase line distance [mm], for 0.3-0.7 set 0.385
                VS_Offset = 0.18f, //Vase offset [mm] 
                VS_MinSegmentLength = 0.2f, //Minimum vase segment length 
                VS_MinSnakeLength = 0.6f, //Minimum vase snake length 
                VS_MaxWallThickness = 3.13f, //Maximum vase wall thickness [mm] 

                IV_ContourFeed = 0.0551f, //Outline (contour) feed [mm/stp], for 0.3-2.2 use 0.0551 
                IV_ContourSpeed = 3500, //Outline (contour) speed [step/s] 
                IV_ContourOffset = 0.35f, //Outline (contour) offset [mm] 

                IV_InfillFeed = 0.0987f, //Infill (filling) feed [mm/stp], for 0.3-2.2 use 0.0987 
                IV_InfillSpeed = 4800, //Infill (filling) speed [step/s] 
                IV_InfillIncrement = 1.0f, //Infill (filling) line distance [mm], for 0.3-2.2 set 1.0 
                IV_InfillOffset = 0.59f, //Infill (filling) offset [mm] 
                IV_InfillRotate = 45, //Infill (filling) line angle° 

                IV_PrintSecondContour = true, //Print Empty infill Second contour 
                IV_SecondContourFeed = 0.0551f, //Empty infill Second contour feed [mm/stp], for 0.3-2.2 use 0.0551 
                IV_SecondContourSpeed = 6500, //Empty infill Second contour speed [step/s] 
                IV_SecondContourOffset = 0.5f, //Empty infill Second contour offset [mm] 

                EnableFirstLayer = true, //First Layer
                FL_ContourFeed = 0.0406f, //Outline (contour) feed [mm/stp], for 0.3-2.2 use 0.0406 
                FL_ContourSpeed = 2100, //Outline (contour) speed [step/s] 
                FL_InfillFeed = 0.043f, //Infill (filling) feed [mm/stp], for 0.3-2.2 use 0.043 
                FL_InfillSpeed = 2400, //Infill (filling) speed [step/s] 
                FL_InfillIncrement = 0.585f, //Infill (filling) line distance [mm], for 0.3-2.2 set 0.585 
                FL_InfillOffset = 0f, //Infill (filling) offset [mm] 
                FL_SecondLayerLower = 0.075f, //Second layer lower [mm] 
                FL_SupportFeed = 0.0575f, //Support  first layer footing feed [mm/stp], for 0.3-2.2 use 0.0575
                FL_ModelSpace = 0f, //Space between support footings and model 

                EnableFirstLayerNoRaft = true, //Enable first layer parameters for model without raft 
                FLNR_ContourFeed = 0.0284f, //Outline (contour) feed [mm/stp] 
                FLNR_ContourSpeed = 2100, //Outline (contour) speed [step/s] 
                FLNR_InfillFeed = 0.0344f, //Infill (filling) feed [mm/stp] 
                FLNR_InfillSpeed = 2400, //Infill (filling) speed [step/s] 
                FLNR_InfillIncrement = 0.585f, //Infill (filling) line distance [mm] 
                FLNR_InfillOffset = 0f, //Infill (filling) offset [mm] 
                FLNR_SupportFeed = 0.0345f, //Support first layer footing feed [mm/stp] 

                SB_Feed = 0.043f, //Support basic infill feed [mm/stp], for 0.3-2.2 use 0.043 
                SB_Speed = 3500, //Support basic infill speed [step/s] 
                SB_InfillIncrement = 5f, //Support basic infill distance [mm] 
                SB_InfillOffset = 0.5f, //Support basic infill offset [mm] 
                SB_InfillRotate = 165f, //Support basic infill angle 
                SB_PyramidArea = 12f, //The value above which it can be a pyramidal base [mm²] 
                SB_PyramidAngle = 60f, //Pyramid base angle ° 
                SB_HorizontalSpace = 0.6f, //Space up and down [mm] 
                SB_VerticalSpaceTop = 0, //Vertical space top [z-steps] 
                SB_VerticalSpaceBottom = 0, //Vertical space bottom [z-steps] 
                SB_DefaultAngle = 45f, //Angle for planar support patterns or patterns without set angle 

                SG_InfillFeed = 0.0866f, //Grid infill feed [mm/stp], for 0.3-2.2 use 0.0866 
                SG_InfillSpeed = 3500, //Grid infill speed [step/s] 
                SG_InfillIncrement = 0.936f, //Grid infill distance [mm], for 0.3-2.2 use 0.936 
                SG_InfillOffset = 0.2f, //Grid infill offset [mm] 
                SG_InfillRotate = 75, //Grid infill angle° 
                SG_EatSupportBase = 0.2f, //Grid line to eat support base [mm] 
                SG_Quantity = 1, //Grid contour lines count 

                SS_InfillFeed = 0.0406f, //Support infill feed [mm/stp], for 0.3-2.2 use 0.0406 
                SS_InfillSpeed = 3500, //Support infill speed [step/s] 
                SS_InfillIncrement = 0.41f, //Support infill distance [mm] 
                SS_InfillOffset = 0.2f, //Support infill offset [mm] 
                SS_InfillRotate = 30f, //Support infill angle° 
                SS_PrintContour = true, //Print outline (contour) 
                SS_ContourFeed = 0.0406f, //Extrusion of outline (contour) [mm/stp] 
                SS_ContourSpeed = 3500, //Speed of outline (contour) [step/s] 
                SS_ContourOffset = 0.2f, //Outline (contour) offset [mm] 
                SS_Enlarge = 2f, //Extension of outline (contour) [mm] 
                SS_Flood = 2f, //Flood the support interlinings [mm] 
                SS_Quantity = 3, //Number of inner outlines (contour), include device outline 
                SS_EatSupportBase = 0.2f, //Support line to eat support base [mm] 
                SS_EatSupportGrid = 0.2f, //Grid line to eat support line [mm] 

                SS_AntiWarpingRing_Enable = false, //Anti-Warping Ring
                SS_AntiWarpingRing_Layers = 3, //Layers count of Anti-Warping Ring 
                SS_AntiWarpingRing_Offset = 0.5f, //Anti-Warping Ring offset from model [mm] 
                SS_AntiWarpingRing_Width = 0.96f, //Anti-Warping Ring width [mm] 

                SBT_InfillFeed = 0.033f, //Support basic infill feed for interlinings [mm/stp] 
                SBT_InfillSpeed = 2000, //Support basic infill speed for interlinings [step/s] 
                SBT_InfillIncrement = 0.4f, //Support basic infill distance for interlinings [mm] 
                SBT_InfillOffset = 0.2f, //Support basic infill offset for interlinings [mm] 
                SBT_InfillRotate = 45, //Support basic infill angle for interlinings 
                SBT_Flood = 1f, //Flood the support interlinings [mm] 

                EnableBridge = false, //Bridges
                BR_MaxLength = 20f, //Maximum length of bridge infill [mm] 
                BR_InfillFeed = 0.06f, //Bridge infill feed [mm/stp], for 0.3-2.2 use 0.06 
                BR_InfillSpeed = 3000, //Bridge inffil speed [step/s] 
                BR_InfillIncrement = 0.8f, //Bridge infill line distance [mm] 
                BR_Offset = 0.28f, //Infill offset [mm] 
                BR_Enlarge = 0.448f, //Bridge enlargement [mm] 

                EnableRaft = true, //Raft base
                RaftBaseDoubleContour = true, //Print outline (contour) first 
                RB_Feed = 0.3f, //Raft-base feed [mm/stp] 
                RB_Speed = 1000, //Raft-base speed [step/s] 
                RB_Increment = 4.5f, //Raft-base distance [mm] 
                RB_Offsets = 1.3f, //Infill offset for contour [mm] 
                RB_InfillRotate = 0, //Infill angle° (1 first layer, 0 others) 
                RB_RG_Enlarge = 9f, //Extension of raft-base [mm] 
                RB_Height = 0.6f, //Layer height of raft-base [mm] 
                RB_CleaningLineLength = 60f, //Length of cleaning line [mm] 
                RB_RaftDefaultHeight = 0.2f, //Raft default height if raft is enabled but model does not have raft generated

                R2_Feed = 0.07f, //Raft-2 feed [mm/stp] 
                R2_Speed = 5000, //Raft-2 speed [step/s] 
                R2_Quantity = 1, //Raft-2 contour lines count 

                RG_Feed = 0.05f, //Raft-3 infill feed [mm/stp] 
                RG_Speed = 7200, //Raft-3 infill speed [step/s] 
                RG_Increment = 1f, //Raft-3 infill distance [mm] 
                RG_InfillRotate = 90, //Raft-3 infill angle° 
                RG_Quantity = 1, //Raft-3 contour lines count 

                RS_Feed = 0.0322f, //Raft-4 infill feed [mm/stp] 
                RS_Speed = 7200, //Raft-4 infill speed [step/s] 
                RS_Increment = 0.405f, //Raft-4 infill distance [mm], for 0.3-2.2 use 0.405 
                RS_InfillRotate = 10, //Raft-4 infill angle° 
                RS_Enlarge = 5f, //Enlargement of raft-4 [mm] 
                RS_Quantity = 2, //Raft-4 contour lines count 

                BRM_Feed = 0.05f, //Border feed [mm/stp] 
                BRM_Speed = 2000, //Border speed [step/s] 
                BRM_Increment = 0.6f, //Border distance [mm] 
                BRM_Offset = 0.25f, //Border offset [mm] 
                BRM_Quantity = 3, //Number of border outlines (contour) 

                R_IdleMoveSpeed = 7200, //Move speed not printing [step/s] 
                R_MinLength = 2f, //Minimum retraction length [mm] 
                R_ForceRetractionOnLayerChange = true, //Force retraction on layer change
                R_Back = 0.8f, //Retraction distance [mm] 
                R_BackSpeed = 2000, //Retraction speed for model [step/s] 
                R_Forward = 0.8f, //Forward distance [mm] 
                R_ForwardSpeed = 2000, //Forward speed for model [step/s] 
                R_BackSupport = 2f, //Retraction distance for support [mm] 
                R_BackSupportSpeed = 3600, //Retraction speed for support [step/s] 
                R_ForwardSupport = 2.02f, //Forward distance for support [mm] 
                R_ForwardSupportSpeed = 3600, //Forward speed for support [step/s] 
                R_ForwardWasteTower = 0.8f, //Forward distance after wasting tower printing [mm] 
                R_ForwardSupportWasteTower = 2.02f, //Forward distance after wasting tower printing for support [mm] 
                R_LongJump = 0f, //Long jump if distance is greater than[mm] 
                R_LongJumpAdd = 0f, //Long jump additional retraction[mm] 
                R_ForwardIdle = 0f, //Forward when idling more than [s] 

                R_LiftZEnable = true, //Lift-Z enable
                R_LiftZMinLength = 1f, //Minimum move length to lift Z [mm] 
                R_LiftZHeight = 0.2f, //Lift Z height [mm] 
                R_JumpLiftZ = 0f, //Set 0 to not overwrite 

                SeamZigZag = 0.25f, //Seem zig zag ratio[mm] 

                InfillLineStart = false, //Start points: infill->contour 

                ContourEntranceAngle = -65f, //Contour entrance angle 
                ContourEntranceLength = 0.4f, //Contour entrance length 
                ContourEntranceFeed = 0.01f, //Contour entrance feed
                ContourExitAngle = -125f, //Contour exit angle 
                ContourExitLength = 0.4f, //Contour exit length 
                ContourExitFeed = 0.01f, //Contour exit feed 

                CutInfill = 0f, //Cutting of the infill [mm] 
                CutContour = 0.32f, //Cutting of the contour (outline) [mm] 
                CutContourStart = 0.16f, //Cutting at start of the contour (and infill) [mm]
                CutContourSecond = 0f, //Cutting of the internal contour (second outline) [mm]
                CutContourSecondStart = 0f, //Cutting at start of the internal contour (and empty infill) [mm]
                CutContourSupport = 0.2f, //Cutting of the support contour [mm] 
                CutContourSupportStart = 0f, //Cutting at start of the support contour (and support/grid infill) [mm]

                ES_SwitchExtruder = true, //Extruder switch enable
                ES_ExtruderNrModel = 0, //Extruder number for model
                ES_ExtruderNrSupport = 1, //Extruder number for support 
                ES_ExtruderNrRaftSurface = 1, //Extruder number for raft surface layers
                ES_ExtruderNrRaft = 1, //Extruder number for raft base layers
                ES_RetractionBeforeChangeToModel = 20f, //Retraction distance before change to model [mm] 
                ES_RetractionBeforeChangeToModelSpeed = 480, //Retraction speed before change to model [step/s] 
                ES_PurgeAfterChangeToModel = 20.8f, //Retraction after change to model [mm] 
                ES_PurgeAfterChangeToModelSpeed = 480, //Retraction speed after change to model [step/s] 
                ES_RetractionBeforeChangeToSupport = 20f, //Retraction distance before change to support [mm] 
                ES_RetractionBeforeChangeToSupportSpeed = 480, //Retraction speed before change to support [step/s] 
                ES_PurgeAfterChangeToSupport = 22.02f, //Retraction after change to support [mm] 
                ES_PurgeAfterChangeToSupportSpeed = 480, //Retraction speed after change to support [step/s] 
                ES_SleepTimeBeforeBrushing = 3000, //Wait before brushing nozzle [ms] 
                ES_BrushingTimes = 3, //Brushing nozzle times
                ES_WasteTowerEnable = true, //Wasting tower enable
                ES_CoolingTower = false, //Cooling tower enable
                ES_WasteTowerSizeX = 14, //Wasting tower size X 
                ES_WasteTowerSizeY = 14, //Wasting tower size Y 
                ES_WasteTowerCenterX = 9, //Wasting tower center X [mm] 
                ES_WasteTowerCenterY = 142, //Wasting tower center Y [mm] 
                ES_WasteTowerOffset = 0.75f, //Wasting tower space from model [mm] 
                ES_WasteTowerSpeedModel = 2000, //Wasting tower speed for model [step/s] 
                ES_WasteTowerSpeedSupport = 2000, //Wasting tower speed for support [step/s] 
                ES_WasteTowerFeedModel = 0.0695f, //Wasting tower feed for model [mm/stp] 
                ES_WasteTowerFeedSupport = 0.0695f, //Wasting tower feed for support [mm/stp] 
                ES_SupportOffsetZ = 0f, //Optional Support Z-offset 

                SliceThickness = 0.3f, //Slicing thickness ( choose the slicing thickness for your project )
                NozzleDiameter = 0.4f  //Device diameter [mm] 
            };
        }
        /// <summary>
        /// Builds a second 0.3 mm layer set that repeats the base profile value for value except
        /// IV_ContourOffset. Like the others, it returns a new Configuration on each call, so
        /// callers own the result and may edit it freely.
        /// </summary>
        public static Configuration CreateVariantProfile4()
        {
            // Matches the base profile member for member except IV_ContourOffset, which is 0.5
            // here against 0.35 there. That makes it equal to IV_SecondContourOffset, so both
            // empty-infill outlines use the same offset in this profile. Nothing links this list
            // to the base list, so any change to a shared value has to be made in both methods.
            // That covers temperatures, speeds, retraction, extruder numbers and waste tower
            // placement. A comparison of the two methods should show only that one line, and any
            // other difference makes the two profiles drift further apart.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f, //Minimum infill segment length
                InfillMinimalSnakeLength = 0.2f, //Minimum infill snake length 
                SimplifyPolygonModel = 0.00625f, //Slicing simplify ratio (model) 
                SimplifyPolygonSupport = 0.0625f, //Slicing simplify ratio (support)
                LayerMinTimeInfillSlow = 10, //Minimum layer time for slow down (seconds) 
                PolygonMinTimeContourSlow = 3.0f, //Minimum contour time for slow down (seconds) 
                PolygonContourSlowRatio = 1.0f, //Contour speed ratio 
                MinSpeedLimit = 300, //Minimum travel speed 

                OffsetTopBottomGeneration = 0.25f, //Top - bottom surface generation offset 

                PrintInternalContoursFirst = true, //Print internal contours first 
                AvoidHoles = 10, //Avoid holes (ratio area to perimeter formula) 
                AvoidHolesOffset = 0.4f, //Precision of avoiding tiny holes 

                LinearAdvanceKFactor = 0.0f, //Linear advance K factor 

                TempExtruder = 210, //Extruder temperature 
                SupportTempExtruder = 220, //Support extruder temperature 
                TempBed = 40, //Platform heater temperature
                TempChamber = 40, //Warming chamber heater temperature 
                LowTempModel = 90, //Temperature during idle (model) 
                LowTempSupport = 90, //Temperature during idle (support)
                WarmingTimeFromLowTempModel = 90, //Warming-up time from minimum temperature (model)
                WarmingTimeFromLowTempSupport = 90, //Warming-up time from minimum temperature (support)
                WarmingMarginTimeFromLowTempModel = 10, //Warming correction margin (model)
                WarmingMarginTimeFromLowTempSupport = 10, //Warming correction margin (support)

                AutofanMinTime = 10, //Autofan minimal layer time (s)
                AutofanMinTimeSpeed = 100, //Autofan speed for minimal layer time (%)
                AutofanMaxTime = 100, //Autofan maximum layer time (s)
                AutofanMaxTimeSpeed = 60, //Autofan speed for maximum layer time (%)
                AutofanFixedEnabled = true, //Fixed speed setting in gcode
                AutofanFixedSpeed = 100, //Fixed speed

                VD_FanSpeed = 60, //Device fan
                VT_FanSpeed = 50, //Contour fan
                VB_FanSpeed = 0, //Infill fan
                FL_FanSpeed = 50, //Support fan
                SG_SS_FanSpeed = 40, //Grid and Support fan
                BR_FanSpeed = 80, //Bridges fan
                Raft_FanSpeed = 0, //Raft fan

                SL_ContourFeed = 0.0575f, //First Layer outline (contour) feed [mm/stp] 
                SL_ContourSpeed = 1200, //First Layer outline (contour) speed [ step/s] 
                SL_ContourOffset = 0.22f, //First Layer outline (contour) offset [mm] 

                ShrinkageCompensation = 0.22f, //Compensation for dimensional defects (horizontal shrinkage) [%] 
                NozzleOffsetHole = 0.32f, //Holes size compensation: (NoV) - for < NoV = 0.5, for > NoV = 0.0 

                VD_InfillFeed = 0.0696f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0696 
                VD_InfillSpeed = 4800, //Infill speed [step/s] 
                VD_InfillIncrement = 0.6f, //Infill line distance [mm], for VD set 0.6-0.7
                VD_InfillOffset = 0.4f, //Infill offset [mm] 
                VD_InfillRotate = 45f, //Infill line angle° 

                VD_PrintContour = true, //Print outline (contour) 
                VD_ContourFeed = 0.0696f, //Outline (contour) feed [mm/stp] 
                VD_ContourSpeed = 5000, //Outline (contour) speed [step/s] 
                VD_ContourOffset = 0.4f, //Outline (contour) offset [mm] 
                VD_Enlarge = 2.0f, //Device enlargement [mm] 

                VT_InfillFeed = 0.044f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0693 
                VT_InfillSpeed = 2100, //Infill speed [step/s] 
                VT_InfillIncrement = 0.38f, //Infill line distance [mm], for 0.3 set 0.375, for 1.85 set 0.44, for 2.0 set 0.475
                VT_InfillOffset = 0.38f, //Infill offset [mm] 
                VT_InfillRotate = 45f, //Infill line angle° 

                VT_PrintContour = true, //Print outline (contour) 
                VT_ContourFeed = 0.0721f, //Outline (contour) feed [mm/stp] 
                VT_ContourSpeed = 4000, //Outline (contour) speed [step/s] 
                VT_ContourOffset = 0.23f, //Outline (contour) offset [mm] 
                VT_Enlarge = 2.0f, //Extension of outline (contour) [mm] 
                VT_Quantity = 7, //Number of inner outlines (include device outline) 
                VT_SurfaceQuantity = 4, //Number of external outlines (contour) 

                VTS_Feed = 0.0545f, //Additional surface extrusion [mm/stp] - 

                VTS_MaxWallThickness = 2.23f, //Maximum thickness of thick wall [mm] - 

                VB_InfillFeed = 0.0537f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0537 

                VB_InfillSpeed = 2400, //Infill speed [step/s] 
                VB_InfillIncrement = 0.52f, //Infill line distance [mm], for 0.3 set 0.52, for 2.0 set 0.65 
                VB_InfillOffset = 0.325f, //Infill offset [mm] 
                VB_InfillRotate = 75f, //Infill line angle° 

                VB_PrintContour = true, //Print outline (contour)
                VB_InfillConnectors = true, //Continous infill connections

                VB_ContourFeed = 0.0527f, //Outline (contour) feed [mm/stp] 
                VB_ContourSpeed = 3000, //Outline (contour) speed [step/s] 
                VB_ContourOffset = 0.275f, //Outline (contour) offset [mm] 
                VB_Enlarge = 2.0f, //Extension of outline (contour) [mm] 
                VB_Quantity = 3, //Number of inner outlines (include device outline) 
                VB_SurfaceQuantity = 1, //Number of external outlines (contour) 

                VS_Enable = true, //Vase Mode
                VS_Feed = 0.0454f, //Vase [mm/stp] 
                VS_Speed = 2100, //Vase speed [step/s], for 5-175 set 0.0545, for 170-185 upper than 0.0687 
                VS_Increment = 0.4f, //Vase line distance [mm], for 0.3-0.7 set 0.385
                VS_Offset = 0.18f, //Vase offset [mm] 
                VS_MinSegmentLength = 0.2f, //Minimum vase segment length 
                VS_MinSnakeLength = 0.6f, //Minimum vase snake length 
                VS_MaxWallThickness = 3.13f, //Maximum vase wall thickness [mm] 

                IV_ContourFeed = 0.0551f, //Outline (contour) feed [mm/stp], for 0.3-2.2 use 0.0551 
                IV_ContourSpeed = 3500, //Outline (contour) speed [step/s] 
                IV_ContourOffset = 0.5f, //Outline (contour) offset [mm] 

                IV_InfillFeed = 0.0987f, //Infill (filling) feed [mm/stp], for 0.3-2.2 use 0.0987 
                IV_InfillSpeed = 4800, //Infill (filling) speed [step/s] 
                IV_InfillIncrement = 1.0f, //Infill (filling) line distance [mm], for 0.3-2.2 set 1.0 
                IV_InfillOffset = 0.59f, //Infill (filling) offset [mm] 
                IV_InfillRotate = 45, //Infill (filling) line angle° 

                IV_PrintSecondContour = true, //Print Empty infill Second contour 
                IV_SecondContourFeed = 0.0551f, //Empty infill Second contour feed [mm/stp], for 0.3-2.2 use 0.0551 
                IV_SecondContourSpeed = 6500, //Empty infill Second contour speed [step/s] 
                IV_SecondContourOffset = 0.5f, //Empty infill Second contour offset [mm] 

                EnableFirstLayer = true, //First Layer
                FL_ContourFeed = 0.0406f, //Outline (contour) feed [mm/stp], for 0.3-2.2 use 0.0406 
                FL_ContourSpeed = 2100, //Outline (contour) speed [step/s] 
                FL_InfillFeed = 0.043f, //Infill (filling) feed [mm/stp], for 0.3-2.2 use 0.043 
                FL_InfillSpeed = 2400, //Infill (filling) speed [step/s] 
                FL_InfillIncrement = 0.585f, //Infill (filling) line distance [mm], for 0.3-2.2 set 0.585 
                FL_InfillOffset = 0f, //Infill (filling) offset [mm] 
                FL_SecondLayerLower = 0.075f, //Second layer lower [mm] 
                FL_SupportFeed = 0.0575f, //Support  first layer footing feed [mm/stp], for 0.3-2.2 use 0.0575
                FL_ModelSpace = 0f, //Space between support footings and model 

                EnableFirstLayerNoRaft = true, //Enable first layer parameters for model without raft 
                FLNR_ContourFeed = 0.0284f, //Outline (contour) feed [mm/stp] 
                FLNR_ContourSpeed = 2100, //Outline (contour) speed [step/s] 
                FLNR_InfillFeed = 0.0344f, //Infill (filling) feed [mm/stp] 
                FLNR_InfillSpeed = 2400, //Infill (filling) speed [step/s] 
                FLNR_InfillIncrement = 0.585f, //Infill (filling) line distance [mm] 
                FLNR_InfillOffset = 0f, //Infill (filling) offset [mm] 
                FLNR_SupportFeed = 0.0345f, //Support first layer footing feed [mm/stp] 

                SB_Feed = 0.043f, //Support basic infill feed [mm/stp], for 0.3-2.2 use 0.043 
                SB_Speed = 3500, //Support basic infill speed [step/s] 
                SB_InfillIncrement = 5f, //Support basic infill distance [mm] 
                SB_InfillOffset = 0.5f, //Support basic infill offset [mm] 
                SB_InfillRotate = 165f, //Support basic infill angle 
                SB_PyramidArea = 12f, //The value above which it can be a pyramidal base [mm²] 
                SB_PyramidAngle = 60f, //Pyramid base angle ° 
                SB_HorizontalSpace = 0.6f, //Space up and down [mm] 
                SB_VerticalSpaceTop = 0, //Vertical space top [z-steps] 
                SB_VerticalSpaceBottom = 0, //Vertical space bottom [z-steps] 
                SB_DefaultAngle = 45f, //Angle for planar support patterns or patterns without set angle 

                SG_InfillFeed = 0.0866f, //Grid infill feed [mm/stp], for 0.3-2.2 use 0.0866 
                SG_InfillSpeed = 3500, //Grid infill speed [step/s] 
                SG_InfillIncrement = 0.936f, //Grid infill distance [mm], for 0.3-2.2 use 0.936 
                SG_InfillOffset = 0.2f, //Grid infill offset [mm] 
                SG_InfillRotate = 75, //Grid infill angle° 
                SG_EatSupportBase = 0.2f, //Grid line to eat support base [mm] 
                SG_Quantity = 1, //Grid contour lines count 

                SS_InfillFeed = 0.0406f, //Support infill feed [mm/stp], for 0.3-2.2 use 0.0406 
                SS_InfillSpeed = 3500, //Support infill speed [step/s] 
                SS_InfillIncrement = 0.41f, //Support infill distance [mm] 
                SS_InfillOffset = 0.2f, //Support infill offset [mm] 
                SS_InfillRotate = 30f, //Support infill angle° 
                SS_PrintContour = true, //Print outline (contour) 
                SS_ContourFeed = 0.0406f, //Extrusion of outline (contour) [mm/stp] 
                SS_ContourSpeed = 3500, //Speed of outline (contour) [step/s] 
                SS_ContourOffset = 0.2f, //Outline (contour) offset [mm] 
                SS_Enlarge = 2f, //Extension of outline (contour) [mm] 
                SS_Flood = 2f, //Flood the support interlinings [mm] 
                SS_Quantity = 3, //Number of inner outlines (contour), include device outline 
                SS_EatSupportBase = 0.2f, //Support line to eat support base [mm] 
                SS_EatSupportGrid = 0.2f, //Grid line to eat support line [mm] 

                SS_AntiWarpingRing_Enable = false, //Anti-Warping Ring
                SS_AntiWarpingRing_Layers = 3, //Layers count of Anti-Warping Ring 
                SS_AntiWarpingRing_Offset = 0.5f, //Anti-Warping Ring offset from model [mm] 
                SS_AntiWarpingRing_Width = 0.96f, //Anti-Warping Ring width [mm] 

                SBT_InfillFeed = 0.033f, //Support basic infill feed for interlinings [mm/stp] 
                SBT_InfillSpeed = 2000, //Support basic infill speed for interlinings [step/s] 
                SBT_InfillIncrement = 0.4f, //Support basic infill distance for interlinings [mm] 
                SBT_InfillOffset = 0.2f, //Support basic infill offset for interlinings [mm] 
                SBT_InfillRotate = 45, //Support basic infill angle for interlinings 
                SBT_Flood = 1f, //Flood the support interlinings [mm] 

                EnableBridge = false, //Bridges
                BR_MaxLength = 20f, //Maximum length of bridge infill [mm] 
                BR_InfillFeed = 0.06f, //Bridge infill feed [mm/stp], for 0.3-2.2 use 0.06 
                BR_InfillSpeed = 3000, //Bridge inffil speed [step/s] 
                BR_InfillIncrement = 0.8f, //Bridge infill line distance [mm] 
                BR_Offset = 0.28f, //Infill offset [mm] 
                BR_Enlarge = 0.448f, //Bridge enlargement [mm] 

                EnableRaft = true, //Raft base
                RaftBaseDoubleContour = true, //Print outline (contour) first 
                RB_Feed = 0.3f, //Raft-base feed [mm/stp] 
                RB_Speed = 1000, //Raft-base speed [step/s] 
                RB_Increment = 4.5f, //Raft-base distance [mm] 
                RB_Offsets = 1.3f, //Infill offset for contour [mm] 
                RB_InfillRotate = 0, //Infill angle° (1 first layer, 0 others) 
                RB_RG_Enlarge = 9f, //Extension of raft-base [mm] 
                RB_Height = 0.6f, //Layer height of raft-base [mm] 
                RB_CleaningLineLength = 60f, //Length of cleaning line [mm] 
                RB_RaftDefaultHeight = 0.2f, //Raft default height if raft is enabled but model does not have raft generated

                R2_Feed = 0.07f, //Raft-2 feed [mm/stp] 
                R2_Speed = 5000, //Raft-2 speed [step/s] 
                R2_Quantity = 1, //Raft-2 contour lines count 

                RG_Feed = 0.05f, //Raft-3 infill feed [mm/stp] 
                RG_Speed = 7200, //Raft-3 infill speed [step/s] 
                RG_Increment = 1f, //Raft-3 infill distance [mm] 
                RG_InfillRotate = 90, //Raft-3 infill angle° 
                RG_Quantity = 1, //Raft-3 contour lines count 

                RS_Feed = 0.0322f, //Raft-4 infill feed [mm/stp] 
                RS_Speed = 7200, //Raft-4 infill speed [step/s] 
                RS_Increment = 0.405f, //Raft-4 infill distance [mm], for 0.3-2.2 use 0.405 
                RS_InfillRotate = 10, //Raft-4 infill angle° 
                RS_Enlarge = 5f, //Enlargement of raft-4 [mm] 
                RS_Quantity = 2, //Raft-4 contour lines count 

                BRM_Feed = 0.05f, //Border feed [mm/stp] 
                BRM_Speed = 2000, //Border speed [step/s] 
                BRM_Increment = 0.6f, //Border distance [mm] 
                BRM_Offset = 0.25f, //Border offset [mm] 
                BRM_Quantity = 3, //Number of border outlines (contour) 

                R_IdleMoveSpeed = 7200, //Move speed not printing [step/s] 
                R_MinLength = 2f, //Minimum retraction length [mm] 
                R_ForceRetractionOnLayerChange = true, //Force retraction on layer change
                R_Back = 0.8f, //Retraction distance [mm] 
                R_BackSpeed = 2000, //Retraction speed for model [step/s] 
                R_Forward = 0.8f, //Forward distance [mm] 
                R_ForwardSpeed = 2000, //Forward speed for model [step/s] 
                R_BackSupport = 2f, //Retraction distance for support [mm] 
                R_BackSupportSpeed = 3600, //Retraction speed for support [step/s] 
                R_ForwardSupport = 2.02f, //Forward distance for support [mm] 
                R_ForwardSupportSpeed = 3600, //Forward speed for support [step/s] 
                R_ForwardWasteTower = 0.8f, //Forward distance after wasting tower printing [mm] 
                R_ForwardSupportWasteTower = 2.02f, //Forward distance after wasting tower printing for support [mm] 
                R_LongJump = 0f, //Long jump if distance is greater than[mm] 
                R_LongJumpAdd = 0f, //Long jump additional retraction[mm] 
                R_ForwardIdle = 0f, //Forward when idling more than [s] 

                R_LiftZEnable = true, //Lift-Z enable
                R_LiftZMinLength = 1f, //Minimum move length to lift Z [mm] 
                R_LiftZHeight = 0.2f, //Lift Z height [mm] 
                R_JumpLiftZ = 0f, //Set 0 to not overwrite 

                SeamZigZag = 0.25f, //Seem zig zag ratio[mm] 

                InfillLineStart = false, //Start points: infill->contour 

                ContourEntranceAngle = -65f, //Contour entrance angle 
                ContourEntranceLength = 0.4f, //Contour entrance length 
                ContourEntranceFeed = 0.01f, //Contour entrance feed
                ContourExitAngle = -125f, //Contour exit angle 
                ContourExitLength = 0.4f, //Contour exit length 
                ContourExitFeed = 0.01f, //Contour exit feed 

                CutInfill = 0f, //Cutting of the infill [mm] 
                CutContour = 0.32f, //Cutting of the contour (outline) [mm] 
                CutContourStart = 0.16f, //Cutting at start of the contour (and infill) [mm]
                CutContourSecond = 0f, //Cutting of the internal contour (second outline) [mm]
                CutContourSecondStart = 0f, //Cutting at start of the internal contour (and empty infill) [mm]
                CutContourSupport = 0.2f, //Cutting of the support contour [mm] 
                CutContourSupportStart = 0f, //Cutting at start of the support contour (and support/grid infill) [mm]

                ES_SwitchExtruder = true, //Extruder switch enable
                ES_ExtruderNrModel = 0, //Extruder number for model
                ES_ExtruderNrSupport = 1, //Extruder number for support 
                ES_ExtruderNrRaftSurface = 1, //Extruder number for raft surface layers
                ES_ExtruderNrRaft = 1, //Extruder number for raft base layers
                ES_RetractionBeforeChangeToModel = 20f, //Retraction distance before change to model [mm] 
                ES_RetractionBeforeChangeToModelSpeed = 480, //Retraction speed before change to model [step/s] 
                ES_PurgeAfterChangeToModel = 20.8f, //Retraction after change to model [mm] 
                ES_PurgeAfterChangeToModelSpeed = 480, //Retraction speed after change to model [step/s] 
                ES_RetractionBeforeChangeToSupport = 20f, //Retraction distance before change to support [mm] 
                ES_RetractionBeforeChangeToSupportSpeed = 480, //Retraction speed before change to support [step/s] 
                ES_PurgeAfterChangeToSupport = 22.02f, //Retraction after change to support [mm] 
                ES_PurgeAfterChangeToSupportSpeed = 480, //Retraction speed after change to support [step/s] 
                ES_SleepTimeBeforeBrushing = 3000, //Wait before brushing nozzle [ms] 
                ES_BrushingTimes = 3, //Brushing nozzle times
                ES_WasteTowerEnable = true, //Wasting tower enable
                ES_CoolingTower = false, //Cooling tower enable
                ES_WasteTowerSizeX = 14, //Wasting tower size X 
                ES_WasteTowerSizeY = 14, //Wasting tower size Y 
                ES_WasteTowerCenterX = 9, //Wasting tower center X [mm] 
                ES_WasteTowerCenterY = 142, //Wasting tower center Y [mm] 
                ES_WasteTowerOffset = 0.75f, //Wasting tower space from model [mm] 
                ES_WasteTowerSpeedModel = 2000, //Wasting tower speed for model [step/s] 
                ES_WasteTowerSpeedSupport = 2000, //Wasting tower speed for support [step/s] 
                ES_WasteTowerFeedModel = 0.0695f, //Wasting tower feed for model [mm/stp] 
                ES_WasteTowerFeedSupport = 0.0695f, //Wasting tower feed for support [mm/stp] 
                ES_SupportOffsetZ = 0f, //Optional Support Z-offset 

                SliceThickness = 0.3f, //Slicing thickness ( choose the slicing thickness for your project )
                NozzleDiameter = 0.4f  //Device diameter [mm] 
            };
        }
        /// <summary>
        /// Builds the 0.15 mm layer set, half the SliceThickness of the other two, with the same
        /// 0.4 NozzleDiameter. The layer is therefore 37.5 percent of the nozzle, against 75
        /// percent for the 0.3 profiles. The method returns a new Configuration on every call, so a
        /// caller may change the result without affecting later calls.
        /// </summary>
        public static Configuration CreateFineProfile6()
        {
            // Only values tied to layer height or extrusion amount are rewritten for 0.15. The
            // raft blocks RB_, R2_ and RG_, SB_ geometry, the anti-warping ring, the cut lengths,
            // contour entrance and exit, and waste tower placement all equal those of the 0.3
            // profiles. RS_ differs only slightly, 0.032 and 0.4 against 0.0322 and 0.405.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f, //Minimum infill segment length
                InfillMinimalSnakeLength = 0.2f, //Minimum infill snake length 
                SimplifyPolygonModel = 0.00625f, //Slicing simplify ratio (model) 
                SimplifyPolygonSupport = 0.0625f, //Slicing simplify ratio (support)
                LayerMinTimeInfillSlow = 10, //Minimum layer time for slow down (seconds) 
                PolygonMinTimeContourSlow = 3.0f, //Minimum contour time for slow down (seconds) 
                PolygonContourSlowRatio = 1.0f, //Contour speed ratio 
                MinSpeedLimit = 300, //Minimum travel speed 

                OffsetTopBottomGeneration = 0.25f, //Top - bottom surface generation offset 

                PrintInternalContoursFirst = true, //Print internal contours first 
                AvoidHoles = 10, //Avoid holes (ratio area to perimeter formula) 
                AvoidHolesOffset = 0.4f, //Precision of avoiding tiny holes 

                LinearAdvanceKFactor = 0.0f, //Linear advance K factor 

                TempExtruder = 225, //Extruder temperature 
                SupportTempExtruder = 220, //Support extruder temperature 
                TempBed = 50, //Platform heater temperature
                TempChamber = 50, //Warming chamber heater temperature 
                LowTempModel = 90, //Temperature during idle (model) 
                LowTempSupport = 90, //Temperature during idle (support)
                WarmingTimeFromLowTempModel = 90, //Warming-up time from minimum temperature (model)
                WarmingTimeFromLowTempSupport = 90, //Warming-up time from minimum temperature (support)
                WarmingMarginTimeFromLowTempModel = 10, //Warming correction margin (model)
                WarmingMarginTimeFromLowTempSupport = 10, //Warming correction margin (support)

                AutofanMinTime = 10, //Autofan minimal layer time (s)
                AutofanMinTimeSpeed = 100, //Autofan speed for minimal layer time (%)
                AutofanMaxTime = 50, //Autofan maximum layer time (s)
                AutofanMaxTimeSpeed = 60, //Autofan speed for maximum layer time (%)
                AutofanFixedEnabled = false, //Fixed speed setting in gcode
                AutofanFixedSpeed = 100, //Fixed speed

                VD_FanSpeed = 100, //Device fan
                VT_FanSpeed = 50, //Contour fan
                VB_FanSpeed = 50, //Infill fan
                FL_FanSpeed = 50, //Support fan
                SG_SS_FanSpeed = 40, //Grid and Support fan
                BR_FanSpeed = 80, //Bridges fan
                Raft_FanSpeed = 0, //Raft fan

                SL_ContourFeed = 0.0206f, //First Layer outline (contour) feed [mm/stp] 
                SL_ContourSpeed = 1200, //First Layer outline (contour) speed [ step/s] 
                SL_ContourOffset = 0.22f, //First Layer outline (contour) offset [mm] 

                ShrinkageCompensation = 0.22f, //Compensation for dimensional defects (horizontal shrinkage) [%] 
                NozzleOffsetHole = 0.32f, //Holes size compensation: (NoV) - for < NoV = 0.5, for > NoV = 0.0 

                VD_InfillFeed = 0.0393f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0696 
                VD_InfillSpeed = 1200, //Infill speed [step/s] 
                VD_InfillIncrement = 0.8f, //Infill line distance [mm], for VD set 0.6-0.7
                VD_InfillOffset = 0.5f, //Infill offset [mm] 
                VD_InfillRotate = 45f, //Infill line angle° 

                VD_PrintContour = true, //Print outline (contour) 
                VD_ContourFeed = 0.0319f, //Outline (contour) feed [mm/stp] 
                VD_ContourSpeed = 1200, //Outline (contour) speed [step/s] 
                VD_ContourOffset = 0.3f, //Outline (contour) offset [mm] 
                VD_Enlarge = 2.0f, //Device enlargement [mm] 

                VT_InfillFeed = 0.0206f, //Infill feed [mm/stp], for 0.3-1.85 use 0.0693 
                VT_InfillSpeed = 1200, //Infill speed [step/s] 
                VT_InfillIncrement = 0.3f, //Infill line distance [mm], for 0.3
                VT_InfillOffset = 0.2f, //Infill offset [mm] 
                VT_InfillRotate = 45f, //Infill line angle° 

                VT_PrintContour = true, //Print outline (contour) 
                VT_ContourFeed = 0.0184f, //Outline (contour) feed [mm/stp] 
                VT_ContourSpeed = 2000, //Outline (contour) speed [step/s] 
                VT_ContourOffset = 0.15f, //Outline (contour) offset [mm] 
                VT_Enlarge = 2.0f, //Extension of outline (contour) [mm] 
                VT_Quantity = 7, //Number of inner outlines (include device outline) 
                VT_SurfaceQuantity = 4, //Number of external outlines (contour) 

                VTS_Feed = 0.0139f, //Additional surface extrusion [mm/stp] - 

                VTS_MaxWallThickness = 2.23f, //Maximum thickness of thick wall [mm] - 

                VB_InfillFeed = 0.018f, //Infill feed [mm/stp], for 0.3-2.2 use 0.0537 

                VB_InfillSpeed = 1200, //Infill speed [step/s] 
                VB_InfillIncrement = 0.4f, //Infill line distance [mm], for 0.3
                VB_InfillOffset = 0.325f, //Infill offset [mm] 
                VB_InfillRotate = 75f, //Infill line angle° 

                VB_PrintContour = true, //Print outline (contour)
                VB_ContourFeed = 0.0184f, //Outline (contour) feed [mm/stp] 
                VB_ContourSpeed = 1200, //Outline (contour) speed [step/s] 
                VB_ContourOffset = 0.225f, //Outline (contour) offset [mm] 
                VB_Enlarge = 2.0f, //Extension of outline (contour) [mm] 
                VB_Quantity = 3, //Number of inner outlines (include device outline) 
                VB_SurfaceQuantity = 1, //Number of external outlines (contour) 

                VS_Enable = true, //Vase Mode
                VS_Feed = 0.0139f, //Vase [mm/stp] 
                VS_Speed = 2100, //Vase speed [step/s], for 5-175 set 0.0545, for 170-185 upper than 0.0687 
                VS_Increment = 0.4f, //Vase line distance [mm], for 0.3-0.7 set 0.385
                VS_Offset = 0.18f, //Vase offset [mm] 
                VS_MinSegmentLength = 0.2f, //Minimum vase segment length 
                VS_MinSnakeLength = 0.6f, //Minimum vase snake length 
                VS_MaxWallThickness = 3.13f, //Maximum vase wall thickness [mm] 

                IV_ContourFeed = 0.0251f, //Outline (contour) feed [mm/stp], for 0.3-2.2 use 0.0551 
                IV_ContourSpeed = 1200, //Outline (contour) speed [step/s] 
                IV_ContourOffset = 0.3f, //Outline (contour) offset [mm] 

                IV_InfillFeed = 0.0319f, //Infill (filling) feed [mm/stp], for 0.3-2.2 use 0.0987 
                IV_InfillSpeed = 2000, //Infill (filling) speed [step/s] 
                IV_InfillIncrement = 1.0f, //Infill (filling) line distance [mm], for 0.3-2.2 set 1.0 
                IV_InfillOffset = 0.43f, //Infill (filling) offset [mm] 
                IV_InfillRotate = 45, //Infill (filling) line angle° 

                IV_PrintSecondContour = true, //Print Empty infill Second contour 
                IV_SecondContourFeed = 0.0251f, //Empty infill Second contour feed [mm/stp], for 0.3-2.2 use 0.0551 
                IV_SecondContourSpeed = 2000, //Empty infill Second contour speed [step/s] 
                IV_SecondContourOffset = 0.43f, //Empty infill Second contour offset [mm] 

                EnableFirstLayer = false, //First Layer
                FL_ContourFeed = 0.0185f, //Outline (contour) feed [mm/stp], for 0.3-1.85 use 0.0406 
                FL_ContourSpeed = 1500, //Outline (contour) speed [step/s] 
                FL_InfillFeed = 0.0185f, //Infill (filling) feed [mm/stp], for 0.3-1.85 use 0.043 
                FL_InfillSpeed = 1800, //Infill (filling) speed [step/s] 
                FL_InfillIncrement = 0.5f, //Infill (filling) line distance [mm], for 0.3 set 0.585 
                FL_InfillOffset = 0, //Infill (filling) offset [mm] 
                FL_SecondLayerLower = 0.0375f, //Second layer lower [mm] 
                FL_SupportFeed = 0.0296f, //Support  first layer footing feed [mm/stp], for 0.3-1.85 use 0.0575
                FL_ModelSpace = 0f, //Space between support footings and model 

                EnableFirstLayerNoRaft = true, //Enable first layer parameters for model without raft 
                FLNR_ContourFeed = 0.013f, //Outline (contour) feed [mm/stp] 
                FLNR_ContourSpeed = 1500, //Outline (contour) speed [step/s] 
                FLNR_InfillFeed = 0.0148f, //Infill (filling) feed [mm/stp] 
                FLNR_InfillSpeed = 1800, //Infill (filling) speed [step/s] 
                FLNR_InfillIncrement = 0.5f, //Infill (filling) line distance [mm] 
                FLNR_InfillOffset = 0f, //Infill (filling) offset [mm] 
                FLNR_SupportFeed = 0.0178f, //Support first layer footing feed [mm/stp] 

                SB_Feed = 0.0236f, //Support basic infill feed [mm/stp], for 0.3-1.85 use 0.043 
                SB_Speed = 1200, //Support basic infill speed [step/s] 
                SB_InfillIncrement = 5f, //Support basic infill distance [mm] 
                SB_InfillOffset = 0.5f, //Support basic infill offset [mm] 
                SB_InfillRotate = 165f, //Support basic infill angle 
                SB_PyramidArea = 12f, //The value above which it can be a pyramidal base [mm²] 
                SB_PyramidAngle = 60f, //Pyramid base angle ° 
                SB_HorizontalSpace = 0.6f, //Space up and down [mm] 
                SB_VerticalSpaceTop = 0, //Vertical space top [z-steps] 
                SB_VerticalSpaceBottom = 0, //Vertical space bottom [z-steps] 
                SB_DefaultAngle = 45f, //Angle for planar support patterns or patterns without set angle 

                SG_InfillFeed = 0.0249f, //Grid infill feed [mm/stp], for 0.3-2.2 use 0.0866 
                SG_InfillSpeed = 2400, //Grid infill speed [step/s] 
                SG_InfillIncrement = 0.5712f, //Grid infill distance [mm], for 0.3-2.2 use 0.936 
                SG_InfillOffset = 0.2f, //Grid infill offset [mm] 
                SG_InfillRotate = 75f, //Grid infill angle° 
                SG_EatSupportBase = 0.2f, //Grid line to eat support base [mm] 
                SG_Quantity = 1, //Grid contour lines count 

                SS_InfillFeed = 0.0241f, //Support infill feed [mm/stp], for 0.3-1.85 use 0.0406 
                SS_InfillSpeed = 1200, //Support infill speed [step/s] 
                SS_InfillIncrement = 0.405f, //Support infill distance [mm] 
                SS_InfillOffset = 0.2308f, //Support infill offset [mm] 
                SS_InfillRotate = 30f, //Support infill angle° 
                SS_PrintContour = true, //Print outline (contour) 
                SS_ContourFeed = 0.0241f, //Extrusion of outline (contour) [mm/stp] 
                SS_ContourSpeed = 1200, //Speed of outline (contour) [step/s] 
                SS_ContourOffset = 0.2f, //Outline (contour) offset [mm] 
                SS_Enlarge = 2f, //Extension of outline (contour) [mm] 
                SS_Flood = 2f, //Flood the support interlinings [mm] 
                SS_Quantity = 3, //Number of inner outlines (contour), include device outline 
                SS_EatSupportBase = 0.2f, //Support line to eat support base [mm] 
                SS_EatSupportGrid = 0.2f, //Grid line to eat support line [mm] 

                SS_AntiWarpingRing_Enable = false, //Anti-Warping Ring
                SS_AntiWarpingRing_Layers = 3, //Layers count of Anti-Warping Ring 
                SS_AntiWarpingRing_Offset = 0.5f, //Anti-Warping Ring offset from model [mm] 
                SS_AntiWarpingRing_Width = 0.96f, //Anti-Warping Ring width [mm] 

                SBT_InfillFeed = 0.0258f, //Support basic infill feed for interlinings [mm/stp] 
                SBT_InfillSpeed = 1200, //Support basic infill speed for interlinings [step/s] 
                SBT_InfillIncrement = 0.4f, //Support basic infill distance for interlinings [mm] 
                SBT_InfillOffset = 0.2f, //Support basic infill offset for interlinings [mm] 
                SBT_InfillRotate = 45, //Support basic infill angle for interlinings 
                SBT_Flood = 1f, //Flood the support interlinings [mm] 

                EnableBridge = false, //Bridges
                BR_MaxLength = 20f, //Maximum length of bridge infill [mm] 
                BR_InfillFeed = 0.0431f, //Bridge infill feed [mm/stp], for 0.3-2.2 use 0.06 
                BR_InfillSpeed = 3000, //Bridge inffil speed [step/s] 
                BR_InfillIncrement = 0.8f, //Bridge infill line distance [mm] 
                BR_Offset = 0.4f, //Infill offset [mm] 
                BR_Enlarge = 0.64f, //Bridge enlargement [mm] 

                EnableRaft = true, //Raft base
                RaftBaseDoubleContour = true, //Print outline (contour) first 
                RB_Feed = 0.3f, //Raft-base feed [mm/stp] 
                RB_Speed = 1000, //Raft-base speed [step/s] 
                RB_Increment = 4.5f, //Raft-base distance [mm] 
                RB_Offsets = 1.3f, //Infill offset for contour [mm] 
                RB_InfillRotate = 0f, //Infill angle° (1 first layer, 0 others) 
                RB_RG_Enlarge = 9f, //Extension of raft-base [mm] 
                RB_Height = 0.6f, //Layer height of raft-base [mm] 
                RB_CleaningLineLength = 60f, //Length of cleaning line [mm] 
                RB_RaftDefaultHeight = 0.2f, //Raft default height if raft is enabled but model does not have raft generated

                R2_Feed = 0.07f, //Raft-2 feed [mm/stp] 
                R2_Speed = 5000, //Raft-2 speed [step/s] 
                R2_Quantity = 1, //Raft-2 contour lines count 

                RG_Feed = 0.05f, //Raft-3 infill feed [mm/stp] 
                RG_Speed = 7200, //Raft-3 infill speed [step/s] 
                RG_Increment = 1f, //Raft-3 infill distance [mm] 
                RG_InfillRotate = 90, //Raft-3 infill angle° 
                RG_Quantity = 1, //Raft-3 contour lines count 

                RS_Feed = 0.032f, //Raft-4 infill feed [mm/stp] 
                RS_Speed = 7200, //Raft-4 infill speed [step/s] 
                RS_Increment = 0.4f, //Raft-4 infill distance [mm], for 0.3-1.85 use 0.405 
                RS_InfillRotate = 10, //Raft-4 infill angle° 
                RS_Enlarge = 5f, //Enlargement of raft-4 [mm] 
                RS_Quantity = 2, //Raft-4 contour lines count 

                BRM_Feed = 0.05f, //Border feed [mm/stp] 
                BRM_Speed = 600, //Border speed [step/s] 
                BRM_Increment = 0.6f, //Border distance [mm] 
                BRM_Offset = 0.35f, //Border offset [mm] 
                BRM_Quantity = 3, //Number of border outlines (contour) 

                R_IdleMoveSpeed = 7200, //Move speed not printing [step/s] 
                R_MinLength = 2f, //Minimum retraction length [mm] 
                R_ForceRetractionOnLayerChange = true, //Force retraction on layer change
                R_Back = 2f, //Retraction distance [mm] 
                R_BackSpeed = 2500, //Retraction speed for model [step/s] 
                R_Forward = 2f, //Forward distance [mm] 
                R_ForwardSpeed = 2500, //Forward speed for model [step/s] 
                R_BackSupport = 2f, //Retraction distance for support [mm] 
                R_BackSupportSpeed = 3600, //Retraction speed for support [step/s] 
                R_ForwardSupport = 2.02f, //Forward distance for support [mm] 
                R_ForwardSupportSpeed = 3600, //Forward speed for support [step/s] 
                R_ForwardWasteTower = 2.0f, //Forward distance after wasting tower printing [mm] 
                R_ForwardSupportWasteTower = 2.02f, //Forward distance after wasting tower printing for support [mm] 
                R_LongJump = 0f, //Long jump if distance is greater than[mm] 
                R_LongJumpAdd = 0f, //Long jump additional retraction[mm] 
                R_ForwardIdle = 0f, //Forward when idling more than [s] 

                R_LiftZEnable = true, //Lift-Z enable
                R_LiftZMinLength = 1f, //Minimum move length to lift Z [mm] 
                R_LiftZHeight = 0.3f, //Lift Z height [mm] 
                R_JumpLiftZ = 0f, //Set 0 to not overwrite 

                SeamZigZag = 0.25f, //Seem zig zag ratio[mm] 

                InfillLineStart = false, //Start points: infill->contour 

                ContourEntranceAngle = -65f, //Contour entrance angle 
                ContourEntranceLength = 0.4f, //Contour entrance length 
                ContourEntranceFeed = 0.01f, //Contour entrance feed
                ContourExitAngle = -125f, //Contour exit angle 
                ContourExitLength = 0.4f, //Contour exit length 
                ContourExitFeed = 0.01f, //Contour exit feed 

                CutInfill = 0f, //Cutting of the infill [mm] 
                CutContour = 0.32f, //Cutting of the contour (outline) [mm] 
                CutContourStart = 0.16f, //Cutting at start of the contour (and infill) [mm]
                CutContourSecond = 0f, //Cutting of the internal contour (second outline) [mm]
                CutContourSecondStart = 0f, //Cutting at start of the internal contour (and empty infill) [mm]
                CutContourSupport = 0.2f, //Cutting of the support contour [mm] 
                CutContourSupportStart = 0f, //Cutting at start of the support contour (and support/grid infill) [mm]

                ES_SwitchExtruder = true, //Extruder switch enable
                ES_ExtruderNrModel = 0, //Extruder number for model
                ES_ExtruderNrSupport = 1, //Extruder number for support 
                ES_ExtruderNrRaftSurface = 1, //Extruder number for raft surface layers
                ES_ExtruderNrRaft = 1, //Extruder number for raft base layers
                ES_RetractionBeforeChangeToModel = 20f, //Retraction distance before change to model [mm] 
                ES_RetractionBeforeChangeToModelSpeed = 480, //Retraction speed before change to model [step/s] 
                ES_PurgeAfterChangeToModel = 22f, //Retraction after change to model [mm] 
                ES_PurgeAfterChangeToModelSpeed = 480, //Retraction speed after change to model [step/s] 
                ES_RetractionBeforeChangeToSupport = 20f, //Retraction distance before change to support [mm] 
                ES_RetractionBeforeChangeToSupportSpeed = 480, //Retraction speed before change to support [step/s] 
                ES_PurgeAfterChangeToSupport = 22.02f, //Retraction after change to support [mm] 
                ES_PurgeAfterChangeToSupportSpeed = 480, //Retraction speed after change to support [step/s] 
                ES_SleepTimeBeforeBrushing = 3000, //Wait before brushing nozzle [ms] 
                ES_BrushingTimes = 3, //Brushing nozzle times
                ES_WasteTowerEnable = true, //Wasting tower enable
                ES_CoolingTower = false, //Cooling tower enable
                ES_WasteTowerSizeX = 14, //Wasting tower size X 
                ES_WasteTowerSizeY = 14, //Wasting tower size Y 
                ES_WasteTowerCenterX = 9, //Wasting tower center X [mm] 
                ES_WasteTowerCenterY = 142, //Wasting tower center Y [mm] 
                ES_WasteTowerOffset = 0.75f, //Wasting tower space from model [mm] 
                ES_WasteTowerSpeedModel = 2000, //Wasting tower speed for model [step/s] 
                ES_WasteTowerSpeedSupport = 2000, //Wasting tower speed for support [step/s] 
                ES_WasteTowerFeedModel = 0.0326f, //Wasting tower feed for model [mm/stp] 
                ES_WasteTowerFeedSupport = 0.0326f, //Wasting tower feed for support [mm/stp] 
                ES_SupportOffsetZ = 0f, //Optional Support Z-offset 

                SliceThickness = 0.15f, //Slicing thickness ( choose the slicing thickness for your project )
                NozzleDiameter = 0.4f  //Device diameter [mm] 
            };
        }
    }
}
