using Melvidor.Configuration;

namespace PrintProfiles6
{
    #region Predefined configs for repo 

    /// <summary>
    /// Holds no state. Each factory method builds and returns a new Configuration on every call, so
    /// a caller can change the returned profile without affecting the next call. The two methods
    /// set the same properties to the same values except IV_InfillIncrement. When a parameter is
    /// tuned in one profile, copy the change into the other, or they will drift apart in ways
    /// beyond the one intended difference.
    /// </summary>
    public partial class ProfileFactory
    {
        #region A22_Default  

        /// <summary>
        /// Builds the default profile with IV_InfillIncrement = 1; every other value matches
        /// CreateVariantProfile12. Several values are derived from others and must be recomputed
        /// together if a base value changes. SL_ContourOffset and ShrinkageCompensation are 0.22 =
        /// 1.1 × 0.2, and FL_InnerContourOffset and FLNR_InnerContourOffset are 0.44 = 2.2 × 0.2.
        /// FLNR_InfillIncrement is 0.48 = 2.4 × 0.2 and FLNR_InfillOffset is 0.2 = 1 × 0.2. The
        /// first-layer no-raft feeds are scaled from the first-layer feeds: FLNR_ContourFeed 0.0344
        /// = 0.0430 × 0.8, and FLNR_InfillFeed 0.0285 is 0.0357 × 0.8 = 0.02856 cut to four
        /// decimals. The waste-tower forward retraction R_ForwardWasteTower repeats R_Forward
        /// (0.86), so the two should be changed as a pair. Speed fields are whole numbers that the
        /// existing comments give in mm/min (for example RB_Speed 900), while feed fields are small
        /// fractions. The two scales must not be mixed when adding values.
        /// </summary>
        public static Configuration CreateDefaultProfile45() => new Configuration()
        {
            // SLICE_PARAMETERS;50
            InfillMinimalSegmentLength = 0.05F,//[0.1-0.8]	//275 prevents open contours
            InfillMinimalSnakeLength = 0.20F,//0.5 Min. snake length					//274 prevents open contours
            SimplifyPolygonModel = 0.00625F,//Model left open shape improvement			//276 prevents open contours
            SimplifyPolygonSupport = 0.0625F,//Support left open shape improvement		//277 prevents open contours
            LayerMinTimeInfillSlow = 10,//Minimum layer time for slow printing  		//37
            PolygonMinTimeContourSlow = 3.0F,//Minimum loop time for temperature stabilisation	//497
            PolygonContourSlowRatio = 1.25F,//Scaling contour speed		//parallel to SpeedModifierLowerThanSafe
            MinSpeedLimit = 300,//Slow Down speed limit 				//288
            ShiftToGenerateTop = 0.3F,
            ShiftToGenerateBottom = 0.08F,
            ShiftToGenerateBottomDef = 0.3F,
            AvoidHoles = 0.00F,//Hole Entrance for Infill Feature 	//220
            AvoidHolesOffset = 0.4F,//Avoid Hole Entrance Feature 		//341

            // ADVANCED;51
            LinearAdvanceKFactorModel = 0.00F,
            LinearAdvanceKFactorSupport = 0.00F,
            MinContoursSegmentLength = 0.4F,//172 	//also Model to Support minimal distance 
            MinContoursSegmentFeedRatio = 1.12F,//112

            ModelAutoScaleFactorX = 100,
            ModelAutoScaleFactorY = 100,
            ModelAutoScaleFactorZ = 100,
            // PRINT_CONDITIONS;52
            TempExtruder = 207,
            SupportTempExtruder = 0, //disabled support material cooling == to TempExtruder
            TempBed = 30,
            AutofanMinTime = 10.0F,//Minimal Time for Fan Speed Control
            AutofanMinTimeSpeed = 100,// Avoid trouble if Fan is Off, doesn't mean that fan is disabled, only controlled by fixedFan speed !!! //436 Autofan Mimi layer time (for Model)
            AutofanMaxTime = 60.0F,
            AutofanMaxTimeSpeed = 0,
            AutofanFixedEnabled = true,
            AutofanFixedSpeed = 100.0F,  //438

            FiltrationFanSpeed = 0.0F,//440 penalisation from overheat //no control
            VDB_FanSpeed = 0,
            VDT_FanSpeed = 100,
            VT_FanSpeed = 40,
            VB_FanSpeed = 100,///99
            FL_FanSpeed = 100,//100
            SG_SS_FanSpeed = 100,
            BR_FanSpeed = 100,
            Raft_FanSpeed = 0,

            SL_ContourQuantity = 3,
            SL_PrintContoursFromOutside = true,
            SL_ContourFeed = 0.0370F, //126 Speed Limit for extremely small segments
            SL_ContourSpeed = 1350, //127
            SL_ContourOffset = 0.22F, //1.1*0.2
            ShrinkageCompensation = 0.22F, //1.1*0.2
            SL_InnerContourFeed = 0.0370F,
            SL_InnerContourSpeed = 1350,
            SL_InnerContourOffset = 0.44F, //130 model
            SL_OverhangingContourShift = 0.22F,//131
            SL_OverhangingContoursFeedRatio = 1.3F,//132  //parallel run... //b119
            SL_BottomContourShift = 0.88F, //133
            SL_BottomContourFeedRatio = 1.15F, //134
            NozzleOffsetHole = 0.27F, //b116

            VDB_InfillFeed = 0.0497F, //297
            VDB_InfillSpeed = 2400, //296
            VDB_InfillIncrement = 0.512F, //137 desired height of infill - make sure it is a multiple of nozzle diameter
            VDB_InfillOffset = 0.02F, //136
            VDB_InfillRotate = 45, //138
            VDB_InfillConnectors = true, //297
            VDB_PrintContour = true, //140
            VDB_ContourFeed = 0.0497F, //142
            VDB_ContourSpeed = 3600, //141
            VDB_ContourOffset = 0.3F, //139 shift model bottom contour
            VDB_Enlarge = 2, //b13

            VDT_InfillFeed = 0.0477F, //147 model top shell
            VDT_InfillSpeed = 2400, //146
            VDT_InfillIncrement = 0.512F, //144
            VDT_InfillOffset = 0.2F, //143
            VDT_InfillRotate = 45.0F, //145
            VDT_InfillConnectors = true, //300

            VT_InfillFeed = 0.0314F, //151 thin walled parts shell
            VT_InfillSpeed = 2100, //150
            VT_InfillIncrement = 0.38F, //148
            VT_InfillOffset = 0.084F, //149
            VT_InfillRotate = 45, //152
            VT_InfillConnectors = true, //305b22
            VT_Enlarge = 2, //b14

            /////////////////////////////////////////////////////

            VT_Quantity = 7, //156 //count of all VT lines together thin walled	

            VT_SurfaceQuantity = 4, //158 thin walled parts	only the top and the bottom 4 lines will be converted to VT

            VT_InfillSmallMinWidth = 0.099F, //332 Thin widths <= VT_MinWidth will be filled with Vase Infill Thin where VT_MinFeed <= feed <= VT_MaxFeed
            VT_InfillSmallMinLength = 1, //shortest distance between point in thin-walled infill until connector is inserted

            VB_InfillFeed = 0.0427F, //154 model bottom shell
            VB_InfillSpeed = 1200, //153
            VB_InfillIncrement = 0.52F, //155
            VB_InfillOffset = 0, //157
            VB_InfillRotate = 75, //159
            VB_InfillConnectors = true, //330
            VB_Enlarge = 2, //b15

            VB_Quantity = 4, //158
            VB_SurfaceQuantity = 1,

            /////////////////
            VS_Enable = true,  //b30 

            VS_MinSmallWidth = 0.099F,//417
            VS_MinSmallFeed = 0.009F, //415

            VS_MaxSmallWidth = 0.88F,//416
            VS_MaxSmallFeed = 0.0813F,//414

            VS_MinOneLineWidth = 0.3F,
            VS_MinSnakeLength = 0.6F,//419

            VS_Old_Increment = 0.4F, //b23
            VS_Old_Offset = 0.18F, //b25
            VS_Old_MinSegmentLength = 0.2F,
            VS_Old_Feed = 0.0369F, //b24

            VBS_MinSmallWidth = 0.099F,//b28
            VBS_MinSmallFeed = 0.07F, //b27
            VBS_MaxSmallWidth = 0.88F,//b28
            VBS_MaxSmallFeed = 0.0596F, //b26

            VTS_MinSmallWidth = 0.099F,
            VTS_MinSmallFeed = 0.009F, //b29
            VTS_MaxSmallWidth = 0.88F,
            VTS_MaxSmallFeed = 0.0829F, //b31

            IV_InfillFeed = 0.0497F, //163
            IV_InfillSpeed = 4200, //162
            IV_InfillIncrement = 1, //160
            IV_InfillOffset = 0.2F,   //161 - solid infill
            IV_InfillRotate = 45,//165 - solid infill
            IV_InfillConnectors = true, //344
            IV_InfillStartAdd = 0, //performance
            IV_InfillEndAdd = 0, //performance

            // NOT_FIRST_LAYERS;53
            EnableFirstLayer = true,
            FL_ContourFeed = 0.0430F, // //180
            FL_ContourSpeed = 1500, // //179
            FL_InnerContourOffset = 0.44F, //182 internal contour offset //2.2*0.2
            FL_InfillFeed = 0.0357F, //176
            FL_InfillSpeed = 1800, //175
            FL_InfillIncrement = 0.48F, //174
            FL_InfillOffset = 0.00F, //173
            FL_SecondLayerLower = 0.05F, //178
            FL_SupportFeed = 0.041F, //283support
            FL_InfillIncrementSupportRatio = 1.5F, //ratio distance of support lines/model lines 181
            FL_ModelSpace = 0.2F, //support distance //235

            EnableFirstLayerNoRaft = true, //parallels to EnableRaft, connected with SL contours off
                                           //besides the modified contours and infill of first layers, select appropriate material for support 
            FLNR_ContourFeed = 0.0344F, //FL_ContourFeed * 0.8F, //speed Slow down of first layer, if no Cooling Tower
            FLNR_ContourSpeed = 1500, //and External Skirt is printed
            FLNR_InnerContourOffset = 0.44F,//2.2 extrusions * default nozzle diameter //internal contour offset
            FLNR_InfillFeed = 0.0285F, //FL_InfillFeed * 0.8F,
            FLNR_InfillSpeed = 1800, //FL_InfillSpeed,
            FLNR_InfillIncrement = 0.48F, //2.4 extrusions * default nozzle diameter
            FLNR_InfillOffset = 0.2F,//1 extrusions * default nozzle diameter
            FLNR_SupportFeed = 0.0246F, //FL_SupportFeed * 0.8F, //speed Slow down of first layer, if no Cooling Tower
                                        // and External Skirt is printed

            SB_Feed = 0.0284F, //287 support base
            SB_Speed = 3600,// 295
            SB_InfillIncrement = 3F, //238 model support
            SB_InfillOffset = 0.5F, //420
            SB_InfillRotate = 165, //335 (diff_6y-direction) //336 support base infill rotate = (diff + 180 + offset_90) on half layers
            SB_PyramidArea = 20, //239 model support

            SB_PyramidAngle = 60, //291 

            SB_HorizontalSpace = 0.6F, //198 Model to Support Horizontal Distance  
            SB_HorizontalSpaceOverhang = 0.45F, //410 Model to Support Horizontal Distance Overhang not blocking
            SB_VerticalSpaceTop = 1,//199 Model to Support Vertical Distance
            SB_VerticalSpaceBottom = 0, //200 
            SB_DefaultAngle = 30, //236
            SB_MinWidth = 0.8F, //292	//min model tunnel
            SB_MinArea = 1, //293
            SB_MaxUnsupportedOverhangShift = 0.69F,
            SG_InfillFeed = 0.048F, //170 // support for models with overhang
            SG_InfillSpeed = 4800, //169 extrude speed
            SG_InfillIncrement = 0.744F, //167 Gap between support lines
            SG_InfillOffset = 0.2F, //166 //182 //move to inside of polygon
            SG_InfillRotate = 75, //168

            SG_EatSupportBase = 0.2F,
            SG_Quantity = 2,

            SS_InfillFeed = 0.033F,
            SS_InfillSpeed = 2400,
            SS_InfillIncrement = 0.42F,
            SS_InfillOffset = 0,
            SS_InfillRotate = 30,

            SS_PrintContour = true,
            SS_ContourFeed = 0.033F, //282
            SS_ContourSpeed = 2400,
            SS_ContourOffset = 0.2F,

            SS_ContourQuantity = 1, //295
            SS_Enlarge = 2F, //b9

            SS_Flood = 0.8F, //b10
            SS_Quantity = 2, //272
            SS_SmallMinFeed = 0.01F, //b33
            SS_SmallMaxFeed = 0.033F, //b32
            SS_SmallMinWidth = 0.149F, //b33
            SS_SmallMaxWidth = 0.42F, //b32

            SS_EatSupportBase = 0.2F, //284
            SS_EatSupportGrid = 0.2F, //285

            SS_AntiWarpingRing_Enable = false, //281

            SBT_Enabled = false, //286 // setTowerBridge

            // SUPPORT_BRIDGES;70
            EnableBridge = true, //301
            BR_MaxLength = 31, //318 302 //length of bridging
            BR_InfillFeed = 0.037F, //307
            BR_InfillSpeed = 600, //306
            BR_InfillIncrement = 0.32F, //303
            BR_Offset = 0.244F, //304
            BR_Enlarge = 0.5F, //308 parallel to RB_RG_Enlarge
            BR_BridgeContourFeedRatio = 1,
            BR_BridgeContourSpeed = 1350,
            BR_BridgeSmallFeedRatio = 1,
            BR_BridgeSmallSpeed = 1800,

            // European A22 Default
            EnableRaft = true, //201           
            RaftBaseDoubleContour = true, //319
            RB_Feed = 0.3F, //204  //in mm/s
            RB_Speed = 900, //mm/min :: 210 Forward()
            RB_Increment = 4, //201
            RB_Offsets = 1.3F,
            RB_InfillRotate = 0, //323

            RB_RG_Enlarge = 9,//711 B309 Raft base/Grid gap
            RB_Height = 0.3F,
            RB_CleaningLineLength = 60, //202
            RB_RaftDefaultHeight = 0.2F, //210

            R2_Feed = 0.07F, //312 in mm/s
            R2_Speed = 4200, //311 mm/min 
            R2_Quantity = 1,  //716

            RG_Feed = 0.05F, //210
            RG_Speed = 3600, //209
            RG_Increment = 1F,//211
            RG_InfillRotate = 90, //212  712

            RG_Quantity = 2,  //715

            RS_Feed = 0.035F, //210
            RS_Speed = 4800, //209
            RS_Increment = 0.4F,//211
            RS_InfillRotate = 10,
            RS_Enlarge = 5,
            /////////////////////////////////////////////////////////
            RS_Quantity = 3,
            /////////////////////////////////////////////////////////
            BRM_Feed = 0.05F, //210
            BRM_Speed = 3600, //209
            BRM_Increment = 0.4F, //211
            BRM_Offset = 0.25F,
            BRM_Quantity = 3,

            //DUAL_EXTRUDER - the defaults of this effector shall come form LDP
            ES_ExtruderNrModel = 0,
            ES_ExtruderNrSupport = 0,
            ES_ExtruderNrRaftLastGrid = 0,
            ES_ExtruderNrRaftSurface = 0,
            ES_ExtruderNrRaft = 0,


            //CUTTING
            // R_* and DC_* definitions are semantically connected with CutOffBelt ... any updates should be checked for this
            R_IdleMoveSpeed = 12000,
            R_MinLength = 2F, //b17
            R_ForceRetractionOnLayerChange = true,//252as
            R_Back = 0.8F, //215as
            R_BackSpeed = 4800, //202
            R_Forward = 0.86F, //217as //partially overlaps with cutContour
            R_ForwardSpeed = 4800, //216 //print speed
            R_BackSupport = 0, //222 //b18
            R_BackSupportSpeed = 0, //for CutOffBelt just real value i.e. 4800
            R_ForwardSupport = 0, //225//b19
            R_ForwardSupportSpeed = 0,
            R_ForwardWasteTower = 0.86F, //siwtch between waste tower and model , same as R_Forward 215
            R_ForwardSupportWasteTower = 0,
            R_LongJump = 0, //229
            R_LongJumpAdd = 0, //jump parameter
            R_ForwardIdle = 0, //230 b21 //hard coded to 0
            R_LiftZEnable = true, //231
            R_LiftZMinLength = 2, //231
            R_LiftZHeight = 0.2F,
            R_JumpLiftZ = 0,//206

            SeamZigZag = 0.25F, // 233 
            ContourEntranceLength = 0.4F,// /// //253 //b45 //<- zigzag seam rework
            ContourEntranceFeed = 0,
            ContourExitLength = 0.4F,// /// //254  
            ContourExitFeed = 0,
            CutContour = 0.16F,
            CutContourStart = 0.16F, // //0.4 - 0.16 ... diff 0.24 255
            CutContourSecond = 0.08F, // //256 
            CutContourSecondStart = 0.08F, // //257
            CutContourSupport = 0.16F, // //258  //based on feedback 1.2*nozzle size
            CutContourSupportStart = 0.16F, // //259
            SeamAvoidOverhangsShift = 0.085F, // //260
            CutInfillPushContoursEnabled = false, //289

            ES_CoolingTower = false,
            ES_WasteTowerSizeX = 40,
            ES_WasteTowerSizeY = 16,
            ES_WasteTowerCenterX = 175,
            ES_WasteTowerCenterY = 187,
            ES_WasteTowerOffset = 0.44F,
            ES_WasteTowerSpeedModel = 2000,
            ES_WasteTowerSpeedSupport = 2000,
            ES_WasteTowerFeedModel = 0.037F,
            ES_WasteTowerFeedSupport = 0.037F,

            SliceThickness = 0.2F,
            NozzleDiameter = 0.4F,
        };

        #endregion


        #region A22_Default_NoStart

        /// <summary>
        /// Builds the variant profile. It is identical to CreateDefaultProfile45 except that
        /// IV_InfillIncrement is 0 instead of 1, which changes only the spacing set for the inner
        /// infill. Whatever the slicer does with a zero spacing decides how this profile prints, so
        /// the zero must be kept deliberately rather than "corrected" to match the default. All
        /// derived values follow the same arithmetic as in the default profile, for example the
        /// contour offset 0.22 = 1.1 × 0.2 and the first-layer contour feed 0.0344 = 0.0430 × 0.8,
        /// and must be updated in both profiles together.
        /// </summary>
        public static Configuration CreateVariantProfile12() => new Configuration()
        {
            // SLICE_PARAMETERS;50
            InfillMinimalSegmentLength = 0.05F,//[0.1-0.8]	//275 prevents open contours
            InfillMinimalSnakeLength = 0.20F,//0.5 Min. snake length					//274 prevents open contours
            SimplifyPolygonModel = 0.00625F,//Model left open shape improvement			//276 prevents open contours
            SimplifyPolygonSupport = 0.0625F,//Support left open shape improvement		//277 prevents open contours
            LayerMinTimeInfillSlow = 10,//Minimum layer time for slow printing  		//37
            PolygonMinTimeContourSlow = 3.0F,//Minimum loop time for temperature stabilisation	//497
            PolygonContourSlowRatio = 1.25F,//Scaling contour speed		//parallel to SpeedModifierLowerThanSafe
            MinSpeedLimit = 300,//Slow Down speed limit 				//288
            ShiftToGenerateTop = 0.3F,
            ShiftToGenerateBottom = 0.08F,
            ShiftToGenerateBottomDef = 0.3F,
            AvoidHoles = 0.00F,//Hole Entrance for Infill Feature 	//220
            AvoidHolesOffset = 0.4F,//Avoid Hole Entrance Feature 		//341

            // ADVANCED;51
            LinearAdvanceKFactorModel = 0.00F,
            LinearAdvanceKFactorSupport = 0.00F,
            MinContoursSegmentLength = 0.4F,//172 	//also Model to Support minimal distance 
            MinContoursSegmentFeedRatio = 1.12F,//112

            ModelAutoScaleFactorX = 100,
            ModelAutoScaleFactorY = 100,
            ModelAutoScaleFactorZ = 100,
            // PRINT_CONDITIONS;52
            TempExtruder = 207,
            SupportTempExtruder = 0, //disabled support material cooling == to TempExtruder
            TempBed = 30,
            AutofanMinTime = 10.0F,//Minimal Time for Fan Speed Control
            AutofanMinTimeSpeed = 100,// Avoid trouble if Fan is Off, doesn't mean that fan is disabled, only controlled by fixedFan speed !!! //436 Autofan Mimi layer time (for Model)
            AutofanMaxTime = 60.0F,
            AutofanMaxTimeSpeed = 0,
            AutofanFixedEnabled = true,
            AutofanFixedSpeed = 100.0F,  //438

            FiltrationFanSpeed = 0.0F,//440 penalisation from overheat //no control
            VDB_FanSpeed = 0,
            VDT_FanSpeed = 100,
            VT_FanSpeed = 40,
            VB_FanSpeed = 100,///99
            FL_FanSpeed = 100,//100
            SG_SS_FanSpeed = 100,
            BR_FanSpeed = 100,
            Raft_FanSpeed = 0,

            SL_ContourQuantity = 3,
            SL_PrintContoursFromOutside = true,
            SL_ContourFeed = 0.0370F, //126 Speed Limit for extremely small segments
            SL_ContourSpeed = 1350, //127
            SL_ContourOffset = 0.22F, //1.1*0.2
            ShrinkageCompensation = 0.22F, //1.1*0.2
            SL_InnerContourFeed = 0.0370F,
            SL_InnerContourSpeed = 1350,
            SL_InnerContourOffset = 0.44F, //130 model
            SL_OverhangingContourShift = 0.22F,//131
            SL_OverhangingContoursFeedRatio = 1.3F,//132  //parallel run... //b119
            SL_BottomContourShift = 0.88F, //133
            SL_BottomContourFeedRatio = 1.15F, //134
            NozzleOffsetHole = 0.27F, //b116

            VDB_InfillFeed = 0.0497F, //297
            VDB_InfillSpeed = 2400, //296
            VDB_InfillIncrement = 0.512F, //137 desired height of infill - make sure it is a multiple of nozzle diameter
            VDB_InfillOffset = 0.02F, //136
            VDB_InfillRotate = 45, //138
            VDB_InfillConnectors = true, //297
            VDB_PrintContour = true, //140
            VDB_ContourFeed = 0.0497F, //142
            VDB_ContourSpeed = 3600, //141
            VDB_ContourOffset = 0.3F, //139 shift model bottom contour
            VDB_Enlarge = 2, //b13

            VDT_InfillFeed = 0.0477F, //147 model top shell
            VDT_InfillSpeed = 2400, //146
            VDT_InfillIncrement = 0.512F, //144
            VDT_InfillOffset = 0.2F, //143
            VDT_InfillRotate = 45.0F, //145
            VDT_InfillConnectors = true, //300

            VT_InfillFeed = 0.0314F, //151 thin walled parts shell
            VT_InfillSpeed = 2100, //150
            VT_InfillIncrement = 0.38F, //148
            VT_InfillOffset = 0.084F, //149
            VT_InfillRotate = 45, //152
            VT_InfillConnectors = true, //305b22
            VT_Enlarge = 2, //b14

            /////////////////////////////////////////////////////

            VT_Quantity = 7, //156 //count of all VT lines together thin walled	

            VT_SurfaceQuantity = 4, //158 thin walled parts	only the top and the bottom 4 lines will be converted to VT

            VT_InfillSmallMinWidth = 0.099F, //332 Thin widths <= VT_MinWidth will be filled with Vase Infill Thin where VT_MinFeed <= feed <= VT_MaxFeed
            VT_InfillSmallMinLength = 1, //shortest distance between point in thin-walled infill until connector is inserted

            VB_InfillFeed = 0.0427F, //154 model bottom shell
            VB_InfillSpeed = 1200, //153
            VB_InfillIncrement = 0.52F, //155
            VB_InfillOffset = 0, //157
            VB_InfillRotate = 75, //159
            VB_InfillConnectors = true, //330
            VB_Enlarge = 2, //b15

            VB_Quantity = 4, //158
            VB_SurfaceQuantity = 1,

            /////////////////
            VS_Enable = true,  //b30 

            VS_MinSmallWidth = 0.099F,//417
            VS_MinSmallFeed = 0.009F, //415

            VS_MaxSmallWidth = 0.88F,//416
            VS_MaxSmallFeed = 0.0813F,//414

            VS_MinOneLineWidth = 0.3F,
            VS_MinSnakeLength = 0.6F,//419

            VS_Old_Increment = 0.4F, //b23
            VS_Old_Offset = 0.18F, //b25
            VS_Old_MinSegmentLength = 0.2F,
            VS_Old_Feed = 0.0369F, //b24

            VBS_MinSmallWidth = 0.099F,//b28
            VBS_MinSmallFeed = 0.07F, //b27
            VBS_MaxSmallWidth = 0.88F,//b28
            VBS_MaxSmallFeed = 0.0596F, //b26

            VTS_MinSmallWidth = 0.099F,
            VTS_MinSmallFeed = 0.009F, //b29
            VTS_MaxSmallWidth = 0.88F,
            VTS_MaxSmallFeed = 0.0829F, //b31

            IV_InfillFeed = 0.0497F, //163
            IV_InfillSpeed = 4200, //162
            IV_InfillIncrement = 0, //160
            IV_InfillOffset = 0.2F,   //161 - solid infill
            IV_InfillRotate = 45,//165 - solid infill
            IV_InfillConnectors = true, //344
            IV_InfillStartAdd = 0, //performance
            IV_InfillEndAdd = 0, //performance

            // NOT_FIRST_LAYERS;53
            EnableFirstLayer = true,
            FL_ContourFeed = 0.0430F, // //180
            FL_ContourSpeed = 1500, // //179
            FL_InnerContourOffset = 0.44F, //182 internal contour offset //2.2*0.2
            FL_InfillFeed = 0.0357F, //176
            FL_InfillSpeed = 1800, //175
            FL_InfillIncrement = 0.48F, //174
            FL_InfillOffset = 0.00F, //173
            FL_SecondLayerLower = 0.05F, //178
            FL_SupportFeed = 0.041F, //283support
            FL_InfillIncrementSupportRatio = 1.5F, //ratio distance of support lines/model lines 181
            FL_ModelSpace = 0.2F, //support distance //235

            EnableFirstLayerNoRaft = true, //parallels to EnableRaft, connected with SL contours off
                                           //besides the modified contours and infill of first layers, select appropriate material for support 
            FLNR_ContourFeed = 0.0344F, //FL_ContourFeed * 0.8F, //speed Slow down of first layer, if no Cooling Tower
            FLNR_ContourSpeed = 1500, //and External Skirt is printed
            FLNR_InnerContourOffset = 0.44F,//2.2 extrusions * default nozzle diameter //internal contour offset
            FLNR_InfillFeed = 0.0285F, //FL_InfillFeed * 0.8F,
            FLNR_InfillSpeed = 1800, //FL_InfillSpeed,
            FLNR_InfillIncrement = 0.48F, //2.4 extrusions * default nozzle diameter
            FLNR_InfillOffset = 0.2F,//1 extrusions * default nozzle diameter
            FLNR_SupportFeed = 0.0246F, //FL_SupportFeed * 0.8F, //speed Slow down of first layer, if no Cooling Tower
                                        // and External Skirt is printed

            SB_Feed = 0.0284F, //287 support base
            SB_Speed = 3600,// 295
            SB_InfillIncrement = 3F, //238 model support
            SB_InfillOffset = 0.5F, //420
            SB_InfillRotate = 165, //335 (diff_6y-direction) //336 support base infill rotate = (diff + 180 + offset_90) on half layers
            SB_PyramidArea = 20, //239 model support

            SB_PyramidAngle = 60, //291 

            SB_HorizontalSpace = 0.6F, //198 Model to Support Horizontal Distance  
            SB_HorizontalSpaceOverhang = 0.45F, //410 Model to Support Horizontal Distance Overhang not blocking
            SB_VerticalSpaceTop = 1,//199 Model to Support Vertical Distance
            SB_VerticalSpaceBottom = 0, //200 
            SB_DefaultAngle = 30, //236
            SB_MinWidth = 0.8F, //292	//min model tunnel
            SB_MinArea = 1, //293
            SB_MaxUnsupportedOverhangShift = 0.69F,
            SG_InfillFeed = 0.048F, //170 // support for models with overhang
            SG_InfillSpeed = 4800, //169 extrude speed
            SG_InfillIncrement = 0.744F, //167 Gap between support lines
            SG_InfillOffset = 0.2F, //166 //182 //move to inside of polygon
            SG_InfillRotate = 75, //168

            SG_EatSupportBase = 0.2F,
            SG_Quantity = 2,

            SS_InfillFeed = 0.033F,
            SS_InfillSpeed = 2400,
            SS_InfillIncrement = 0.42F,
            SS_InfillOffset = 0,
            SS_InfillRotate = 30,

            SS_PrintContour = true,
            SS_ContourFeed = 0.033F, //282
            SS_ContourSpeed = 2400,
            SS_ContourOffset = 0.2F,

            SS_ContourQuantity = 1, //295
            SS_Enlarge = 2F, //b9

            SS_Flood = 0.8F, //b10
            SS_Quantity = 2, //272
            SS_SmallMinFeed = 0.01F, //b33
            SS_SmallMaxFeed = 0.033F, //b32
            SS_SmallMinWidth = 0.149F, //b33
            SS_SmallMaxWidth = 0.42F, //b32

            SS_EatSupportBase = 0.2F, //284
            SS_EatSupportGrid = 0.2F, //285

            SS_AntiWarpingRing_Enable = false, //281

            SBT_Enabled = false, //286 // setTowerBridge

            // SUPPORT_BRIDGES;70
            EnableBridge = true, //301
            BR_MaxLength = 31, //318 302 //length of bridging
            BR_InfillFeed = 0.037F, //307
            BR_InfillSpeed = 600, //306
            BR_InfillIncrement = 0.32F, //303
            BR_Offset = 0.244F, //304
            BR_Enlarge = 0.5F, //308 parallel to RB_RG_Enlarge
            BR_BridgeContourFeedRatio = 1,
            BR_BridgeContourSpeed = 1350,
            BR_BridgeSmallFeedRatio = 1,
            BR_BridgeSmallSpeed = 1800,

            // European A22 Default
            EnableRaft = true, //201           
            RaftBaseDoubleContour = true, //319
            RB_Feed = 0.3F, //204  //in mm/s
            RB_Speed = 900, //mm/min :: 210 Forward()
            RB_Increment = 4, //201
            RB_Offsets = 1.3F,
            RB_InfillRotate = 0, //323

            RB_RG_Enlarge = 9,//711 B309 Raft base/Grid gap
            RB_Height = 0.3F,
            RB_CleaningLineLength = 60, //202
            RB_RaftDefaultHeight = 0.2F, //210

            R2_Feed = 0.07F, //312 in mm/s
            R2_Speed = 4200, //311 mm/min 
            R2_Quantity = 1,  //716

            RG_Feed = 0.05F, //210
            RG_Speed = 3600, //209
            RG_Increment = 1F,//211
            RG_InfillRotate = 90, //212  712

            RG_Quantity = 2,  //715

            RS_Feed = 0.035F, //210
            RS_Speed = 4800, //209
            RS_Increment = 0.4F,//211
            RS_InfillRotate = 10,
            RS_Enlarge = 5,
            /////////////////////////////////////////////////////////
            RS_Quantity = 3,
            /////////////////////////////////////////////////////////
            BRM_Feed = 0.05F, //210
            BRM_Speed = 3600, //209
            BRM_Increment = 0.4F, //211
            BRM_Offset = 0.25F,
            BRM_Quantity = 3,

            //DUAL_EXTRUDER - the defaults of this effector shall come form LDP
            ES_ExtruderNrModel = 0,
            ES_ExtruderNrSupport = 0,
            ES_ExtruderNrRaftLastGrid = 0,
            ES_ExtruderNrRaftSurface = 0,
            ES_ExtruderNrRaft = 0,


            //CUTTING
            // R_* and DC_* definitions are semantically connected with CutOffBelt ... any updates should be checked for this
            R_IdleMoveSpeed = 12000,
            R_MinLength = 2F, //b17
            R_ForceRetractionOnLayerChange = true,//252as
            R_Back = 0.8F, //215as
            R_BackSpeed = 4800, //202
            R_Forward = 0.86F, //217as //partially overlaps with cutContour
            R_ForwardSpeed = 4800, //216 //print speed
            R_BackSupport = 0, //222 //b18
            R_BackSupportSpeed = 0, //for CutOffBelt just real value i.e. 4800
            R_ForwardSupport = 0, //225//b19
            R_ForwardSupportSpeed = 0,
            R_ForwardWasteTower = 0.86F, //siwtch between waste tower and model , same as R_Forward 215
            R_ForwardSupportWasteTower = 0,
            R_LongJump = 0, //229
            R_LongJumpAdd = 0, //jump parameter
            R_ForwardIdle = 0, //230 b21 //hard coded to 0
            R_LiftZEnable = true, //231
            R_LiftZMinLength = 2, //231
            R_LiftZHeight = 0.2F,
            R_JumpLiftZ = 0,//206

            SeamZigZag = 0.25F, // 233 
            ContourEntranceLength = 0.4F,// /// //253 //b45 //<- zigzag seam rework
            ContourEntranceFeed = 0,
            ContourExitLength = 0.4F,// /// //254  
            ContourExitFeed = 0,
            CutContour = 0.16F,
            CutContourStart = 0.16F, // //0.4 - 0.16 ... diff 0.24 255
            CutContourSecond = 0.08F, // //256 
            CutContourSecondStart = 0.08F, // //257
            CutContourSupport = 0.16F, // //258  //based on feedback 1.2*nozzle size
            CutContourSupportStart = 0.16F, // //259
            SeamAvoidOverhangsShift = 0.085F, // //260
            CutInfillPushContoursEnabled = false, //289

            ES_CoolingTower = false,
            ES_WasteTowerSizeX = 40,
            ES_WasteTowerSizeY = 16,
            ES_WasteTowerCenterX = 175,
            ES_WasteTowerCenterY = 187,
            ES_WasteTowerOffset = 0.44F,
            ES_WasteTowerSpeedModel = 2000,
            ES_WasteTowerSpeedSupport = 2000,
            ES_WasteTowerFeedModel = 0.037F,
            ES_WasteTowerFeedSupport = 0.037F,

            SliceThickness = 0.2F,
            NozzleDiameter = 0.4F,
        };

        #endregion
    }
    #endregion
}
