using Melvidor.Configuration;

namespace PrintProfiles6
{
    /// <summary>
    /// Holds two static factories for slicing presets and keeps no state. Each call builds a new
    /// Configuration object, so a caller can edit the result without changing what later calls
    /// return.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds the standard preset. Every value is set explicitly in the initializer, so this
        /// preset does not depend on the Configuration defaults. It matches CreateAlternatePreset2
        /// except for three values: IV_InfillIncrement is 1 here and 0 there, and
        /// SS_InfillIncrement and SS_SmallMaxWidth are both 0.41 here and 0.42 there. A change
        /// meant for both presets has to be made in both methods.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardPreset()
        {
            // Model polygons simplify at 1/160 = 0.00625 and support polygons at 1/16 = 0.0625,
            // which is ten times coarser. SL_InnerContourOffset 0.44 is twice SL_ContourOffset
            // 0.22 and equals NozzleDiameter 0.4 plus 0.04. BR_Enlarge 0.5568 is 1.6 × BR_Offset
            // 0.348. SS_SmallMaxWidth and SS_InfillIncrement hold the same value here (0.41), and
            // the alternate preset keeps them equal too (0.42), so change them as a pair.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 1f / 160,
                SimplifyPolygonSupport = 1f / 16,

                //Autospeed slow
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 300,

                //Hole avoid
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,

                //Linear advance
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                //Long contours split
                MinContoursSegmentLength = 0.34f,
                MinContoursSegmentFeedRatio = 1.15f,

                //Settings
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                //Settings / temperature

                TempExtruder = 240,
                SupportTempExtruder = 0,
                TempBed = 30,


                //Settings / autofan

                //Min
                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,

                //Max
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,

                //Fixed speed
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,


                //Settings / Fan

                //FiltrationFanSpeed
                FiltrationFanSpeed = 0,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,

                VT_FanSpeed = 0,
                VB_FanSpeed = 100,

                FL_FanSpeed = 100,

                SG_SS_FanSpeed = 100,

                //Bridge fan fixed
                BR_FanSpeed = 100,

                Raft_FanSpeed = 0,


                //Contours slices 3d Start

                //Settings / Slice 3d

                //Contour amount
                SL_ContourQuantity = 3,

                //Print Contours From Outside
                SL_PrintContoursFromOutside = true,

                //Printing 1st contour speed
                SL_ContourFeed = 0.0363f,
                SL_ContourSpeed = 1200,

                //Printing 1st contour offset
                SL_ContourOffset = 0.22f,

                //Shrinkage compensation
                ShrinkageCompensation = 0.22f,

                //Printing 2nd to last contour speed
                SL_InnerContourFeed = 0.0363f,
                SL_InnerContourSpeed = 1200,

                //Printing 2nd to last contour offset
                SL_InnerContourOffset = 0.44f,

                //Overhang shift
                SL_OverhangingContourShift = 0.22f,

                //Overhang feed ratio
                SL_OverhangingContoursFeedRatio = 1.2f,

                //Bottom over
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 0.95f,

                //first hole dia
                NozzleOffsetHole = 0.24f,
                //Contours slices 3d End


                //Infill / Best infill egg contours

                //Infill speed
                VDB_InfillFeed = 0.0563f,
                VDB_InfillSpeed = 2400,

                //Infill spacing
                VDB_InfillIncrement = 0.57f,
                VDB_InfillOffset = 0f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,

                //Print outside contour
                VDB_PrintContour = true,

                //Printing 1st contour speed
                VDB_ContourFeed = 0.0563f,
                VDB_ContourSpeed = 3600,

                //Printing 1st contour offset
                VDB_ContourOffset = 0.36f,

                //Model enlarge
                VDB_Enlarge = 2,



                //Best infill horizontal triple contours

                //Infill speed
                VDT_InfillFeed = 0.0593f,
                VDT_InfillSpeed = 3600,

                //Infill spacing
                VDT_InfillIncrement = 0.56f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,


                //Best infill inner contours

                //Infill speed
                VT_InfillFeed = 0.0304f,
                VT_InfillSpeed = 2400,

                //Infill spacing
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0816f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,

                //display
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                //others
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                //Best infill bottom contours
                VB_InfillFeed = 0.033f,
                VB_InfillSpeed = 1200,

                //Infill spacing
                VB_InfillIncrement = 0.48f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,

                //Display
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,
                //Best infill settings end



                //Voxel start
                VS_Enable = true,

                //Minimal small width of contour
                VS_MinSmallWidth = 0.099f,

                //Minimal small feed of contour
                VS_MinSmallFeed = 0.009f,

                //Maximal small width of contour
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0896f,

                //Line infill setting
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0407f,

                //Voxel Start / inner
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.043f,

                //Voxel Top / display
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.009f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0962f,
                //Voxel end


                //Varisize icon infill
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.21f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0,

                //First layer settings start

                //The same options just for the 1st layer
                //First contour speed
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0363f,
                FL_ContourSpeed = 900,

                //The 1st contour offset
                FL_InnerContourOffset = 0.44f,

                //First layer infill speed
                FL_InfillFeed = 0.038f,
                FL_InfillSpeed = 900,

                //First layer infill spacing
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0f,

                //2nd layer
                FL_SecondLayerLower = 0.05f,    //decreasing the 2nd layer of the model when raft enabled

                //First layer support feed
                FL_SupportFeed = 0.044f,

                FL_InfillIncrementSupportRatio = 1.5f,

                //Distance between 1st layer of model and last layer of support
                FL_ModelSpace = 0.23f,
                //First layer settings end


                //First layer without raft settings start
                EnableFirstLayerNoRaft = true,
                //First contour speed
                FLNR_ContourFeed = 0.0291f,
                FLNR_ContourSpeed = 900,

                //The 1st contour offset
                FLNR_InnerContourOffset = 0.44f,

                //First layer infill speed
                FLNR_InfillFeed = 0.0304f,
                FLNR_InfillSpeed = 900,

                //First layer infill spacing
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0264f,
                //First layer without raft settings end




                //Support base
                SB_Feed = 0.0264f,
                SB_Speed = 3600,

                SB_InfillIncrement = 3,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,

                //Support enlarge
                SB_PyramidArea = 20,

                //Support enlarge
                SB_PyramidAngle = 60,

                //Horizontal space
                SB_HorizontalSpace = 0.6f,

                //Horizontal space overhang
                SB_HorizontalSpaceOverhang = 0.45f,

                //Vertical space top
                SB_VerticalSpaceTop = 1,

                //Vertical space bottom
                SB_VerticalSpaceBottom = 0,

                //Default angle
                SB_DefaultAngle = 30,

                //Width limit
                SB_MinWidth = 0.8f,

                //Area limit
                SB_MinArea = 1f,

                //Unsupported overhang shift for support miss
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SG_InfillFeed = 0.0596f,
                SG_InfillSpeed = 3600,

                SG_InfillIncrement = 0.912f,

                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,



                SG_Quantity = 2,

                //Print face
                SS_InfillFeed = 0.0314f,
                SS_InfillSpeed = 2100,

                //Infill spacing
                SS_InfillIncrement = 0.41f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 30,

                SS_PrintContour = true,

                //Printing 1st contour speed
                SS_ContourFeed = 0.0314f,
                SS_ContourSpeed = 2100,

                //Printing 1st contour offset
                SS_ContourOffset = 0.2f,

                //Contours quantity
                SS_ContourQuantity = 1,

                //Model enlarge
                SS_Enlarge = 2,

                SS_Flood = 0.8f,


                //Small
                SS_Quantity = 4,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0314f,

                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.41f,

                //Eat Support
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,



                //Bridge settings

                //Bridge enable
                EnableBridge = true,

                //max bridge line length
                BR_MaxLength = 31,

                //Bridge speed
                BR_InfillFeed = 0.0543f,
                BR_InfillSpeed = 600,

                //Bridge increment
                BR_InfillIncrement = 0.36f,

                //Bridge contour offset
                BR_Offset = 0.348f,

                //Model enlarge
                BR_Enlarge = 0.5568f,

                //Bridge contour speed
                BR_BridgeContourFeedRatio = 1,
                BR_BridgeContourSpeed = 1200,

                //wide bridge overhang speed
                BR_BridgeSmallFeedRatio = 1,
                BR_BridgeSmallSpeed = 600,







                //Raft settings

                //Raft enable
                EnableRaft = true,

                //Raft double contour enable
                RaftBaseDoubleContour = true,

                //Raft base speed
                RB_Feed = 0.3f,
                RB_Speed = 900,

                //Raft base increment
                RB_Increment = 4,

                //Raft base contours offsets
                RB_Offsets = 1.3f,

                //Raft base infill rotation
                RB_InfillRotate = 0,

                //Raft base enlarge
                RB_RG_Enlarge = 9,

                //Raft base height
                RB_Height = 0.28f,

                //Raft base cleaning line length
                RB_CleaningLineLength = 60,

                //Default raft height to get first motor speed
                RB_RaftDefaultHeight = 0.2f,

                //Raft 2nd grid feed
                R2_Feed = 0.07f,
                R2_Speed = 4200,

                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,

                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.036f,
                RS_Speed = 4800,

                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,                 //model enlarge

                RS_Quantity = 3,




                BRM_Feed = 0.05f,
                BRM_Speed = 3600,

                //x mm spacing
                BRM_Increment = 0.4f,

                BRM_Offset = 0.25f,

                //how many zero layers
                BRM_Quantity = 3,




                //Retraction
                //rapid idle speed, (you should use wipe moves - move the nozzle over the extruded plastic before moving up) in mm/minute
                R_IdleMoveSpeed = 12000,

                //min length of nonprinting move to enable moving on Z axis when retraction is enabled, in mm
                R_MinLength = 2,

                R_ForceRetractionOnLayerChange = true,

                //Back by mm
                R_Back = 1.8f,

                //The speed of back retraction
                R_BackSpeed = 4800,

                //Forward by mm
                R_Forward = 1.8f,

                //The speed of return retraction
                R_ForwardSpeed = 4800,
                R_BackSupport = 0,

                //The speed of back support retraction
                R_BackSupportSpeed = 0,

                //Return support retraction
                R_ForwardSupport = 0,

                //The speed of return support retraction
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.8f,

                R_ForwardSupportWasteTower = 0,

                //Long jump
                R_LongJump = 0,

                R_LongJumpAdd = 0,

                //Time to wait after jump
                R_ForwardIdle = 0,

                //Lift Z when move
                R_LiftZEnable = true,

                //min length of nonprinting move to lift Z axis when retraction is enabled, in mm
                R_LiftZMinLength = 2,

                //Lift Z lift / factorSliceThicknessRatio
                R_LiftZHeight = 0.2f,

                //Lift Z when jump like feeded pellet inside goes to right place
                R_JumpLiftZ = 0,




                //Seams settings
                //Seam zigzag
                SeamZigZag = 0.25f,

                //Contour entrance length
                ContourEntranceLength = 0.4f,

                //Contour entrance feed
                ContourEntranceFeed = 0,

                //Contour exit length
                ContourExitLength = 0.4f,

                //Contour exit feed
                ContourExitFeed = 0,

                //Cut contour
                CutContour = 0.16f,
                CutContourStart = 0.16f,

                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,

                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                //Global seams shift
                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,

                //Multi-extrusion start
                //Model extruder nr
                ES_ExtruderNrModel = 0,

                //Support extruder nr
                ES_ExtruderNrSupport = 0,

                //Raft grid extruder nr
                ES_ExtruderNrRaftLastGrid = 0,

                //Raft surface extruder nr
                ES_ExtruderNrRaftSurface = 0,

                //Raft everything else extruder nr
                ES_ExtruderNrRaft = 0,

                //Enable additional waste tower
                ES_CoolingTower = false,

                //Waste tower size
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,

                //Waste tower position
                ES_WasteTowerCenterX = 175,
                ES_WasteTowerCenterY = 187,

                //Distance between waste tower and model for model move
                ES_WasteTowerOffset = 0.44f,

                //Printing waste tower speed
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                //Printing waste tower feed
                ES_WasteTowerFeedModel = 0.0363f,
                ES_WasteTowerFeedSupport = 0.0363f,
                //End of multi-extrusion



                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Builds the second preset. It shares every value with CreateStandardPreset except
        /// IV_InfillIncrement (0 instead of 1) and the SS_InfillIncrement / SS_SmallMaxWidth pair
        /// (0.42 instead of 0.41). Like the standard preset, it returns a new object on each call.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternatePreset2()
        {
            // The fields are listed in the same order as in CreateStandardPreset, so the two
            // methods can be compared line by line. Keep that order when adding a field so the
            // differences stay easy to spot.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 1f / 160,
                SimplifyPolygonSupport = 1f / 16,

                //Autospeed slow
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 300,

                //Hole avoid
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,

                //Linear advance
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                //Long contours split
                MinContoursSegmentLength = 0.34f,
                MinContoursSegmentFeedRatio = 1.15f,

                //Settings
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                //Settings / temperature

                TempExtruder = 240,
                SupportTempExtruder = 0,
                TempBed = 30,


                //Settings / autofan

                //Min
                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,

                //Max
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,

                //Fixed speed
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,


                //Settings / Fan

                //FiltrationFanSpeed
                FiltrationFanSpeed = 0,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,

                VT_FanSpeed = 0,
                VB_FanSpeed = 100,

                FL_FanSpeed = 100,

                SG_SS_FanSpeed = 100,

                //Bridge fan fixed
                BR_FanSpeed = 100,

                Raft_FanSpeed = 0,


                //Contours slices 3d Start

                //Settings / Slice 3d

                //Contour amount
                SL_ContourQuantity = 3,

                //Print Contours From Outside
                SL_PrintContoursFromOutside = true,

                //Printing 1st contour speed
                SL_ContourFeed = 0.0363f,
                SL_ContourSpeed = 1200,

                //Printing 1st contour offset
                SL_ContourOffset = 0.22f,

                //Shrinkage compensation
                ShrinkageCompensation = 0.22f,

                //Printing 2nd to last contour speed
                SL_InnerContourFeed = 0.0363f,
                SL_InnerContourSpeed = 1200,

                //Printing 2nd to last contour offset
                SL_InnerContourOffset = 0.44f,

                //Overhang shift
                SL_OverhangingContourShift = 0.22f,

                //Overhang feed ratio
                SL_OverhangingContoursFeedRatio = 1.2f,

                //Bottom over
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 0.95f,

                //first hole dia
                NozzleOffsetHole = 0.24f,
                //Contours slices 3d End


                //Infill / Best infill egg contours

                //Infill speed
                VDB_InfillFeed = 0.0563f,
                VDB_InfillSpeed = 2400,

                //Infill spacing
                VDB_InfillIncrement = 0.57f,
                VDB_InfillOffset = 0f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,

                //Print outside contour
                VDB_PrintContour = true,

                //Printing 1st contour speed
                VDB_ContourFeed = 0.0563f,
                VDB_ContourSpeed = 3600,

                //Printing 1st contour offset
                VDB_ContourOffset = 0.36f,

                //Model enlarge
                VDB_Enlarge = 2,



                //Best infill horizontal triple contours

                //Infill speed
                VDT_InfillFeed = 0.0593f,
                VDT_InfillSpeed = 3600,

                //Infill spacing
                VDT_InfillIncrement = 0.56f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,


                //Best infill inner contours

                //Infill speed
                VT_InfillFeed = 0.0304f,
                VT_InfillSpeed = 2400,

                //Infill spacing
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0816f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,

                //display
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                //others
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                //Best infill bottom contours
                VB_InfillFeed = 0.033f,
                VB_InfillSpeed = 1200,

                //Infill spacing
                VB_InfillIncrement = 0.48f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,

                //Display
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,
                //Best infill settings end



                //Voxel start
                VS_Enable = true,

                //Minimal small width of contour
                VS_MinSmallWidth = 0.099f,

                //Minimal small feed of contour
                VS_MinSmallFeed = 0.009f,

                //Maximal small width of contour
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0896f,

                //Line infill setting
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0407f,

                //Voxel Start / inner
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.043f,

                //Voxel Top / display
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.009f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0962f,
                //Voxel end


                //Varisize icon infill
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 0,
                IV_InfillOffset = 0.21f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0,

                //First layer settings start

                //The same options just for the 1st layer
                //First contour speed
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0363f,
                FL_ContourSpeed = 900,

                //The 1st contour offset
                FL_InnerContourOffset = 0.44f,

                //First layer infill speed
                FL_InfillFeed = 0.038f,
                FL_InfillSpeed = 900,

                //First layer infill spacing
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0f,

                //2nd layer
                FL_SecondLayerLower = 0.05f,    //decreasing the 2nd layer of the model when raft enabled

                //First layer support feed
                FL_SupportFeed = 0.044f,

                FL_InfillIncrementSupportRatio = 1.5f,

                //Distance between 1st layer of model and last layer of support
                FL_ModelSpace = 0.23f,
                //First layer settings end


                //First layer without raft settings start
                EnableFirstLayerNoRaft = true,
                //First contour speed
                FLNR_ContourFeed = 0.0291f,
                FLNR_ContourSpeed = 900,

                //The 1st contour offset
                FLNR_InnerContourOffset = 0.44f,

                //First layer infill speed
                FLNR_InfillFeed = 0.0304f,
                FLNR_InfillSpeed = 900,

                //First layer infill spacing
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0264f,
                //First layer without raft settings end




                //Support base
                SB_Feed = 0.0264f,
                SB_Speed = 3600,

                SB_InfillIncrement = 3,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,

                //Support enlarge
                SB_PyramidArea = 20,

                //Support enlarge
                SB_PyramidAngle = 60,

                //Horizontal space
                SB_HorizontalSpace = 0.6f,

                //Horizontal space overhang
                SB_HorizontalSpaceOverhang = 0.45f,

                //Vertical space top
                SB_VerticalSpaceTop = 1,

                //Vertical space bottom
                SB_VerticalSpaceBottom = 0,

                //Default angle
                SB_DefaultAngle = 30,

                //Width limit
                SB_MinWidth = 0.8f,

                //Area limit
                SB_MinArea = 1f,

                //Unsupported overhang shift for support miss
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SG_InfillFeed = 0.0596f,
                SG_InfillSpeed = 3600,

                SG_InfillIncrement = 0.912f,

                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,



                SG_Quantity = 2,

                //Print face
                SS_InfillFeed = 0.0314f,
                SS_InfillSpeed = 2100,

                //Infill spacing
                SS_InfillIncrement = 0.42f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 30,

                SS_PrintContour = true,

                //Printing 1st contour speed
                SS_ContourFeed = 0.0314f,
                SS_ContourSpeed = 2100,

                //Printing 1st contour offset
                SS_ContourOffset = 0.2f,

                //Contours quantity
                SS_ContourQuantity = 1,

                //Model enlarge
                SS_Enlarge = 2,

                SS_Flood = 0.8f,


                //Small
                SS_Quantity = 4,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0314f,

                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.42f,

                //Eat Support
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,



                //Bridge settings

                //Bridge enable
                EnableBridge = true,

                //max bridge line length
                BR_MaxLength = 31,

                //Bridge speed
                BR_InfillFeed = 0.0543f,
                BR_InfillSpeed = 600,

                //Bridge increment
                BR_InfillIncrement = 0.36f,

                //Bridge contour offset
                BR_Offset = 0.348f,

                //Model enlarge
                BR_Enlarge = 0.5568f,

                //Bridge contour speed
                BR_BridgeContourFeedRatio = 1,
                BR_BridgeContourSpeed = 1200,

                //wide bridge overhang speed
                BR_BridgeSmallFeedRatio = 1,
                BR_BridgeSmallSpeed = 600,







                //Raft settings

                //Raft enable
                EnableRaft = true,

                //Raft double contour enable
                RaftBaseDoubleContour = true,

                //Raft base speed
                RB_Feed = 0.3f,
                RB_Speed = 900,

                //Raft base increment
                RB_Increment = 4,

                //Raft base contours offsets
                RB_Offsets = 1.3f,

                //Raft base infill rotation
                RB_InfillRotate = 0,

                //Raft base enlarge
                RB_RG_Enlarge = 9,

                //Raft base height
                RB_Height = 0.28f,

                //Raft base cleaning line length
                RB_CleaningLineLength = 60,

                //Default raft height to get first motor speed
                RB_RaftDefaultHeight = 0.2f,

                //Raft 2nd grid feed
                R2_Feed = 0.07f,
                R2_Speed = 4200,

                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,

                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.036f,
                RS_Speed = 4800,

                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,                 //model enlarge

                RS_Quantity = 3,




                BRM_Feed = 0.05f,
                BRM_Speed = 3600,

                //x mm spacing
                BRM_Increment = 0.4f,

                BRM_Offset = 0.25f,

                //how many zero layers
                BRM_Quantity = 3,




                //Retraction
                //rapid idle speed, (you should use wipe moves - move the nozzle over the extruded plastic before moving up) in mm/minute
                R_IdleMoveSpeed = 12000,

                //min length of nonprinting move to enable moving on Z axis when retraction is enabled, in mm
                R_MinLength = 2,

                R_ForceRetractionOnLayerChange = true,

                //Back by mm
                R_Back = 1.8f,

                //The speed of back retraction
                R_BackSpeed = 4800,

                //Forward by mm
                R_Forward = 1.8f,

                //The speed of return retraction
                R_ForwardSpeed = 4800,
                R_BackSupport = 0,

                //The speed of back support retraction
                R_BackSupportSpeed = 0,

                //Return support retraction
                R_ForwardSupport = 0,

                //The speed of return support retraction
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.8f,

                R_ForwardSupportWasteTower = 0,

                //Long jump
                R_LongJump = 0,

                R_LongJumpAdd = 0,

                //Time to wait after jump
                R_ForwardIdle = 0,

                //Lift Z when move
                R_LiftZEnable = true,

                //min length of nonprinting move to lift Z axis when retraction is enabled, in mm
                R_LiftZMinLength = 2,

                //Lift Z lift / factorSliceThicknessRatio
                R_LiftZHeight = 0.2f,

                //Lift Z when jump like feeded pellet inside goes to right place
                R_JumpLiftZ = 0,




                //Seams settings
                //Seam zigzag
                SeamZigZag = 0.25f,

                //Contour entrance length
                ContourEntranceLength = 0.4f,

                //Contour entrance feed
                ContourEntranceFeed = 0,

                //Contour exit length
                ContourExitLength = 0.4f,

                //Contour exit feed
                ContourExitFeed = 0,

                //Cut contour
                CutContour = 0.16f,
                CutContourStart = 0.16f,

                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,

                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                //Global seams shift
                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,

                //Multi-extrusion start
                //Model extruder nr
                ES_ExtruderNrModel = 0,

                //Support extruder nr
                ES_ExtruderNrSupport = 0,

                //Raft grid extruder nr
                ES_ExtruderNrRaftLastGrid = 0,

                //Raft surface extruder nr
                ES_ExtruderNrRaftSurface = 0,

                //Raft everything else extruder nr
                ES_ExtruderNrRaft = 0,

                //Enable additional waste tower
                ES_CoolingTower = false,

                //Waste tower size
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,

                //Waste tower position
                ES_WasteTowerCenterX = 175,
                ES_WasteTowerCenterY = 187,

                //Distance between waste tower and model for model move
                ES_WasteTowerOffset = 0.44f,

                //Printing waste tower speed
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                //Printing waste tower feed
                ES_WasteTowerFeedModel = 0.0363f,
                ES_WasteTowerFeedSupport = 0.0363f,
                //End of multi-extrusion



                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }
    }
}
