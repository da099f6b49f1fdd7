using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;

namespace PrintProfiles3
{
    /// <summary>
    /// Builds the two preset slicing profiles. Each method runs its own object initializer, so
    /// every call returns a new Configuration that the caller can change without touching other
    /// callers' copies. Any property not listed in an initializer keeps the default that
    /// Configuration itself gives it. The two lists are written out in full and match value for
    /// value except IV_InfillIncrement. A value changed in one method is not picked up by the
    /// other, so edit both unless the profiles are meant to differ.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Standard profile: 0.25 mm layers, a 0.4 mm nozzle, raft, first-layer handling, bridging
        /// and Z-lift all switched on. SimplifyPolygonModel and SimplifyPolygonSupport are constant
        /// float divisions worked out at compile time: 0.05 / 8 = 0.00625 mm for the model and
        /// 0.625 / 10 = 0.0625 mm for support, so support outlines are simplified ten times more
        /// coarsely than the model. IV_InfillIncrement is 1.0 here, which is the only setting that
        /// sets this profile apart from CreateAlternateProfile8.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardConfiguration() =>
        new Melvidor.Configuration.Configuration
        {
            InfillMinimalSegmentLength = 0.050000f,  // if infill contain segment shorter than this value, then will be removed
            InfillMinimalSnakeLength = 0.2f,
            SimplifyPolygonModel = 0.05f / 8,  // amount of simplify polygon model           // remove details smaller than this value [mm] when simplify polygon, added quality 3.0.0.3
            SimplifyPolygonSupport = 0.625f / 10,  // amount of simplify polygon support         // remove details smaller than this value [mm] when simplify support
            LayerMinTimeInfillSlow = 10,  // remaining time of layer below which infill will be slowed down
            PolygonMinTimeContourSlow = 0.000f,  // remaining time of layer below which contour will be slowed down
            PolygonContourSlowRatio = 0.800f,  // minimal feed in case of slow down contours // ratio to minimal feed (0-1)
            MinSpeedLimit = 300,     // if slow down will decrease speed to this value firmware will apply linear interpolation
            ShiftToGenerateTop = 0.350f, // Current profile support space configuration will be overrule by this value [mm] in relation to top surface
            ShiftToGenerateBottom = 0.130f, // Current profile support space configuration will be overrule by this value [mm] in relation to bottom surface of supported part
            ShiftToGenerateBottomDef = 0.350f,        // distance from support to contour (model layers)

            AvoidHoles = 15f,     // consider holes smaller then ... mm in diameter
            AvoidHolesOffset = 0.4f,           // offset from hole

            LinearAdvanceKFactorModel = 0.0000f, // setting of K-factor of linear advance when printing model
            LinearAdvanceKFactorSupport = 0.0000f, // setting of K-factor of linear advance when printing support

            MinContoursSegmentLength = 0.0f,  // Contour segment shorter than this value will be not printed
            MinContoursSegmentFeedRatio = 1.0f,  // Ratio from 0-1.0f to minimum segment feed for optimize setting MinContoursSegmentLength // 3.1.22

            ModelAutoScaleFactorX = 100.000f,  // Scale the model by this ratio [%]
            ModelAutoScaleFactorY = 100.000f,  // Scale the model by this ratio [%]
            ModelAutoScaleFactorZ = 100.000f,  // Scale the model by this ratio [%]
            TempExtruder = 360,    // ABS filament
            SupportTempExtruder = 0, // SupportTemp // 0 = disable feature. If set define ABS temp else Model filament temp
            TempBed = 215,
            TempChamber = 200,      // 0 means no control

            // fan control
            AutofanMinTime = 10.000f,  // below this time auto fan is at minimum 
            AutofanMinTimeSpeed = 100, // speed below minimum time
            AutofanMaxTime = 20.000f, // above this time, auto fan is off
            AutofanMaxTimeSpeed = 0, // speed above maximum time
            AutofanFixedEnabled = false, // If fixed fan speed is enabled
            AutofanFixedSpeed = 0.000f,       // fixed fan speed

            FiltrationFanSpeed = 15f,    // also used for head coolers. 0 is off
            VDB_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VDB
            VDT_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VDT
            VT_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VT
            VB_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VB
            FL_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during first layer
            SG_SS_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during support
            BR_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during bridging
            Raft_FanSpeed = 0,    // fans during raft 


            SL_ContourQuantity = 3,      // contour quantity
            SL_PrintContoursFromOutside = true,   // Order of the multiple external contours
            SL_ContourFeed = 0.0452f,  // feed during contour printing  // down Width changed from 0.0508 to 0.0452
            SL_ContourSpeed = 1200,    // speed during contour printing
            SL_ContourOffset = 0.220f,   // first contour nozzle offset in model surface
            ShrinkageCompensation = 0.220f,   // move first external contour   // shrinkage compensation (ShirinkageRatio)
            SL_InnerContourFeed = 0.0389f,  // feed during contour printing  // down Width changed from 0.0508 to 0.0389
            SL_InnerContourSpeed = 1200,    // speed during contour printing
            SL_InnerContourOffset = 0.440f,   // first contour nozzle offset in model surface
            SL_OverhangingContourShift = 0.220f,
            SL_OverhangingContoursFeedRatio = 1.1f,
            SL_BottomContourShift = 0.880f,           // third contour with larger feed and offset from layer below
            SL_BottomContourFeedRatio = 1.35f,

            NozzleOffsetHole = 0.32f,


            VDB_InfillFeed = 0.0568f, // Volume Density Bottom infill feed
            VDB_InfillSpeed = 1500,    // speed
            VDB_InfillIncrement = 0.65f,
            VDB_InfillOffset = 0,
            VDB_InfillRotate = 45,
            VDB_InfillConnectors = false,

            VDB_PrintContour = true,
            VDB_ContourFeed = 0.0568f,
            VDB_ContourSpeed = 2400,    // speed
            VDB_ContourOffset = 0.3f,   // offset from the inner model space
            VDB_Enlarge = 2,           // VDB enlarge for minimum width (SnakeMaximumDistance), default 2, this parameter will be multiplied by SliceThickness (default height of slice e.g 0.1) and + model contour SL_ContourOffset

            VDT_InfillFeed = 0.0661f,
            VDT_InfillSpeed = 1500,    // speed
            VDT_InfillIncrement = 1.000f,
            VDT_InfillOffset = 0.200f,
            VDT_InfillRotate = 45,
            VDT_InfillConnectors = false,

            VT_InfillFeed = 0.0360f,  // Volume density top buffer 
            VT_InfillSpeed = 1200,    // speed
            VT_InfillIncrement = 0.42000f,
            VT_InfillOffset = 0.08000f,
            VT_InfillRotate = 45,
            VT_InfillConnectors = true,           // connectors in VT
            VT_Enlarge = 2f,        // VT enlarge for minimum width (SnakeMaximumDistance), default 2, this parameter will be multiplied by SliceThickness (default height of slice e.g 0.1)
            VT_Quantity = 7,     // depth
            VT_SurfaceQuantity = 4,  // quantity of buffers on top surface

            VT_InfillSmallMinWidth = 0.099f, // Small infill min width
            VT_InfillSmallMinLength = 1.000f,  // Small infill min length, not implemented, reserve in case of need

            VB_InfillFeed = 0.0526f,
            VB_InfillSpeed = 1200,    // speed
            VB_InfillIncrement = 0.520f,
            VB_InfillOffset = 0.000f,
            VB_InfillRotate = 75,
            VB_InfillConnectors = true,           // connectors in VB
            VB_Enlarge = 2,          // VB width, default 2, this parameter will be multiplied by SliceThickness (default height of slice e.g 0.1)
            VB_Quantity = 4,     // depth
            VB_SurfaceQuantity = 2,  // quantity of buffers on top surface

            VS_Enable = true,
            VS_MinSmallWidth = 0.099f,
            VS_MinSmallFeed = 0.0190f,
            VS_MaxSmallWidth = 0.88f,
            VS_MaxSmallFeed = 0.0610f,
            VS_MinOneLineWidth = 0.3f,
            VS_MinSnakeLength = 0.6f,

            VS_Old_Increment = 0.4f,
            VS_Old_Offset = 0.180f,
            VS_Old_MinSegmentLength = 0.2f,
            VS_Old_Feed = 0.0277f,      // feed of stream in VS : 3.1.3.8 min(0.02000, w * Velocity * ExtrusionCoeff)

            VBS_MinSmallWidth = 0.099f,
            VBS_MinSmallFeed = 0.0200f,        // feed for minWidth
            VBS_MaxSmallWidth = 0.88f,
            VBS_MaxSmallFeed = 0.0622f,

            VTS_MinSmallWidth = 0.099f,
            VTS_MinSmallFeed = 0.0200f,        // feed for minWidth
            VTS_MaxSmallWidth = 0.88f,
            VTS_MaxSmallFeed = 0.0618f,

            IV_InfillFeed = 0.0776f,  // 3.1.6 changed to model infill feed
            IV_InfillSpeed = 3500,    // speed
            IV_InfillIncrement = 1.0f,
            IV_InfillOffset = 0.40f,
            IV_InfillRotate = 45,
            IV_InfillConnectors = true,
            IV_InfillEndAdd = 0f,

            EnableFirstLayer = true, // If first layer will be printed with special setting ( !this mode cannot be combined with no raft mode. ie in case of true, in the next option you should use false )
            FL_ContourFeed = 0.0672f,      //feed of 1st layer's contour
            FL_ContourSpeed = 1500,         // speed for the contour
            FL_InnerContourOffset = 0.4f, //inner contour from the model space (offset)
            FL_InfillFeed = 0.0568f,     //feed of model infill in 1st layer. Same like for raft the first layer
            FL_InfillSpeed = 1500,         // speed for the infill
            FL_InfillIncrement = 0.48f,
            FL_InfillOffset = 0.0f,
            FL_SecondLayerLower = 0.0625f, // 0.0625 == half of SliceThickness by default now, if not set will be default 0.0625
            FL_SupportFeed = 0.0568f,
            FL_InfillIncrementSupportRatio = 1.75f,
            FL_ModelSpace = 0.2f, // FL model space will be set based on the height of the first layer,if possible, in case of lower height this step will be skipped

            EnableFirstLayerNoRaft = true,  // If first layer will be printed with special setting (for no raft print - enabled option "Print without raft")
            FLNR_ContourFeed = 0.0538f,      //  feed of 1st layer's contour
            FLNR_ContourSpeed = 1500,         // speed for the contour
            FLNR_InnerContourOffset = 0.4f, //inner contour from the model space (offset)
            FLNR_InfillFeed = 0.0454f,       //feed of model infill in 1st layer. Same like for raft the first layer
            FLNR_InfillSpeed = 1500,         // speed for the infill
            FLNR_InfillIncrement = 0.48f,
            FLNR_InfillOffset = 0.2f,
            FLNR_SupportFeed = 0.0341f,      // feed for support in 1st layer for no raft ZXP0050: changed to 1/2 width which is FLNR_InfillFeed

            SB_Feed = 0.036f,
            SB_Speed = 2100,              //speed for support infill
            SB_InfillIncrement = 2.50f,
            SB_InfillOffset = 0.6f,         //4mm is for beacons. Some towers for support got bigger for beacon purposes.
            SB_InfillRotate = 165,
            SB_PyramidArea = 20f,
            SB_PyramidAngle = 60f,
            SB_HorizontalSpace = 0.8f,         // distance from support to contour (model layers)
            SB_HorizontalSpaceOverhang = 0.4f,
            SB_VerticalSpaceTop = 1,        // top distance form model
            SB_VerticalSpaceBottom = 0,        // bottom distance from model 3.1.14
            SB_DefaultAngle = 35f,      // default angle, will be set following
            SB_MinWidth = 0.8f,       // minimal width of supported overhang area
            SB_MinArea = 1f,       // minimal area of supported overhang area, anything under this area will not be supported
            SB_MaxUnsupportedOverhangShift = 0.59f,       // watch this value and should not be different from value in WriteToFile()
            SB_DivideSupportEveryXMillimeters = 0.0f,       // if more than 0 then all support will be divided to separate parts each max XX x XX x XXmm (for other printers)
            SB_DivideSupportXYIncrement = 0.0f,
            SB_DivideSupportXYWidth = 0.0f,
            SB_ModelOffsetDistance = 0.0f,   // value > 0, offset created supports away from vertical surfaces of model... 
            SB_ModelOffsetMinWidth = 0.0f,


            SG_InfillFeed = 0.0610f,    //  support grid infill
            SG_InfillSpeed = 1800,    // speed
            SG_InfillIncrement = 0.768f,    // support grid pattern move
            SG_InfillOffset = 0.20f,        // support grid pattern offset
            SG_InfillRotate = 75,        // support grid pattern rotate
            SG_EatSupportBase = 0.20f,     // Support grid cutting support
            SG_Quantity = 2,           // support grid quantity

            SS_InfillFeed = 0.0526f,        // support surface infill 
            SS_InfillSpeed = 2100,    // speed
            SS_InfillIncrement = 0.6f,
            SS_InfillOffset = 0.05f,
            SS_InfillRotate = 30,

            SS_PrintContour = true,
            SS_ContourFeed = 0.0526f,        //  temporary stay the same as support infill
            SS_ContourSpeed = 2100,    // speed
            SS_ContourOffset = 0.2f,    // offset infill to support base
            SS_ContourQuantity = 1,
            SS_Enlarge = 1.2f,      // 3.1.0.5 SS_Enlarge 
            SS_Flood = 1.000f,      // Decrease SupportSurface space by *100%...
            SS_Quantity = 3,             // depth
            SS_EatSupportBase = 0.2f,      // Support grid cutting support        // SS_EatSupportGrid by SS infill
            SS_EatSupportGrid = 0.2f,        // Support Surface infill cutting support grid, should stay as a hold value for now

            SS_AntiWarpingRing_Enable = false, // added 3.1.5.4.2

            SBT_Enabled = false,
            SBT_InfillFeed = 0.042200f,
            SBT_InfillIncrement = 0.4f,
            SBT_InfillOffset = 0.2f,
            SBT_InfillRotate = -30,     // 3.1.0.5 when no rotation, it is 45 degrees
            SBT_Flood = 0.000f,      // Decreased support surface by this value (*100%) to print SS over the SBT



            EnableBridge = true,   // If bridging feature is enabled
            BR_MaxLength = 20f,    // Max length of the bridge
            BR_InfillFeed = 0.0661f,   //  bridging infill
            BR_InfillSpeed = 1500,    // speed
            BR_InfillIncrement = 1f,       // bridging incrementation
            BR_Offset = 0.345f,   // bridging infill contour offset
            BR_Enlarge = 0.552f, // BR to BR distance 
            BR_BridgeContourFeedRatio = 1.0f,
            BR_BridgeContourSpeed = 1200,
            BR_BridgeSmallFeedRatio = 1.0f,
            BR_BridgeSmallSpeed = 1200,

            EnableRaft = true,     // If raft feature is enabled
            RaftBaseDoubleContour = true,      // double contour in raft base

            RB_Feed = 0.25f,
            RB_Speed = 600,
            RB_Increment = 2,
            RB_Offsets = 1.2f,
            RB_InfillRotate = 0,
            RB_RG_Enlarge = 8,
            RB_Height = 0.4f,
            RB_CleaningLineLength = 60, // in [mm]
            RB_RaftDefaultHeight = 0.25f,

            R2_Feed = 0.15f,
            R2_Speed = 1500,    // speed
            R2_Quantity = 1,


            RG_Feed = 0.065f,     // 3.1.3.5
            RG_Speed = 2500,    // speed
            RG_Increment = 1f,
            RG_InfillRotate = 90,
            RG_Quantity = 2,

            RS_Feed = 0.06f,
            RS_Speed = 2100,    // speed
            RS_Increment = 0.64f,
            RS_InfillRotate = 10,
            RS_Enlarge = 6,
            RS_Quantity = 3,        // depth

            BRM_Feed = 0.05f,     // 3.1.3.5
            BRM_Speed = 2100,    // speed
            BRM_Increment = 0.60f,
            BRM_Offset = 0.25f,
            BRM_Quantity = 3,


            // retractions

            R_IdleMoveSpeed = 7200,
            R_MinLength = 2.000f,     // minimal length that extruder will be retracted
            R_ForceRetractionOnLayerChange = true,  // force retraction on layer change, independent from segment length
            R_Back = 0.900f,      // back value
            R_BackSpeed = 5000,	   // back speed value
            R_Forward = 0.940f,     // forward value
            R_ForwardSpeed = 5000,	   // forward speed
            R_ForwardWasteTower = 0.940f,     // forward value				// MVD support
            R_LongJump = 0.000f,        // used for jump longer than 30mm to infill
            R_LongJumpAdd = 0.000f,
            R_ForwardIdle = 0.000f,
            R_LiftZEnable = true,    // enable lifting Z during jumps
            R_LiftZMinLength = 2.0f,      // minimal lenght for lifting Z
            R_LiftZHeight = 0.6f,      // height of lift Z

            R_JumpLiftZ = 0.6f,      // in case of jump (iLength >= 2), the lifting shall be allowed only in case to avoid the object (height of the wall) - due to stringing that may occur

            // offsets over contour

            SeamZigZag = 0.25f,      // A distance that will be omitted while printing
            ContourEntranceLength = 0.4f,    // A length of stream limited by SpeedLimit value
            ContourEntranceFeed = 0.000f,    // feed of stream limited by SpeedLimit
            ContourExitLength = 0.40f,    // A length of stream limited by SpeedLimit value
            ContourExitFeed = 0.000f,    // feed of stream limited by SpeedLimit


            CutContour = 0.24f,        // X narrowing contours                // Contour cutting, adds offset to model contours, 0 means no contour cutting
            CutContourStart = 0.16f,        // X(And later Y) starting from this z height // XYZ contour cuting ( formerly CutContour)
            CutContourSecond = 0.16f,   // second contour offset
            CutContourSecondStart = 0.16f,        // X(And later Y) starting from this z height // XYZ contour cuting ( formerly CutContour)
            CutContourSupport = 0.26f,        // support cutting , 0 means no support contour cutting
            CutContourSupportStart = 0.16f,   // support cutting start height
            SeamAvoidOverhangsShift = 0.085f,      // Hackish semi correction

            CutInfillPushContoursEnabled = false, // push all contours to one external, and one internal after cutting
            ES_ExtruderNrModel = 0,        // which extruder nr used with Model infill (enable and maximally used extruders at once), 0 = disabled
            ES_ExtruderNrSupport = 0,        // which extruder nr used with Support infill
            // which extruder are used in raft, =0 is disabled, contains 5 bits for raft base, [tower no1]...[tower no4]
            ES_ExtruderNrRaftLastGrid = 0,    // value in range 0-2
            ES_ExtruderNrRaftSurface = 0,     // value in range 0-2
            ES_ExtruderNrRaft = 0,

            ES_RetractionBeforeChangeToModelSpeed = 480,       // MM/S
            ES_PurgeAfterChangeToModelSpeed = 480,             // MM/S
            ES_RetractionBeforeChangeToSupportSpeed = 480,     // MM/S
            ES_PurgeAfterChangeToSupportSpeed = 480,            // MM/S
            ES_SleepTimeBeforeBrushing = 0,    // ms, set to change to allow custom time sleep and cleaning the nozzle
            ES_BrushingTimes = 0,                // how many times make extruder on/off/on movement times


            // automatic waste tower in quad into X plus side

            ES_CoolingTower = false,
            ES_WasteTowerSizeX = 40f,
            ES_WasteTowerSizeY = 16f,
            ES_WasteTowerCenterX = 100f,      // automatically adjusted depending on the header data... should stay for now
            ES_WasteTowerCenterY = 299f,      // automatically adjusted depending on the header data... should stay for now
            ES_WasteTowerOffset = 0.75f,

            ES_WasteTowerSpeedModel = 2000,	             // waste tower speed - in printing when contour <== tower
            ES_WasteTowerSpeedSupport = 2000,	             // waste tower speed - in printing when contour <== tower
            ES_WasteTowerFeedModel = 0.0452f,      // feed when printing the tower
            ES_WasteTowerFeedSupport = 0.0452f,    // feed when printing the tower

            ES_SupportOffsetZ = 0.0f,         // Experimental. Offset Z for support to allow more space for interlayer located beacon, in case that bigger opening is needed.

            SliceThickness = 0.25f,
            NozzleDiameter = 0.4f
        };

        /// <summary>
        /// Same profile as CreateStandardConfiguration except that IV_InfillIncrement is 0.0
        /// instead of 1.0, leaving no spacing between the inner infill lines. Every other value is
        /// a copy of the standard list, so a change to a shared setting must be made in both
        /// methods to keep this difference the only one.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile8() =>
        new Melvidor.Configuration.Configuration
        {
            InfillMinimalSegmentLength = 0.050000f,  // if infill contain segment shorter than this value, then will be removed
            InfillMinimalSnakeLength = 0.2f,
            SimplifyPolygonModel = 0.05f / 8,  // amount of simplify polygon model           // remove details smaller than this value [mm] when simplify polygon, added quality 3.0.0.3
            SimplifyPolygonSupport = 0.625f / 10,  // amount of simplify polygon support         // remove details smaller than this value [mm] when simplify support
            LayerMinTimeInfillSlow = 10,  // remaining time of layer below which infill will be slowed down
            PolygonMinTimeContourSlow = 0.000f,  // remaining time of layer below which contour will be slowed down
            PolygonContourSlowRatio = 0.800f,  // minimal feed in case of slow down contours // ratio to minimal feed (0-1)
            MinSpeedLimit = 300,     // if slow down will decrease speed to this value firmware will apply linear interpolation
            ShiftToGenerateTop = 0.350f, // Current profile support space configuration will be overrule by this value [mm] in relation to top surface
            ShiftToGenerateBottom = 0.130f, // Current profile support space configuration will be overrule by this value [mm] in relation to bottom surface of supported part
            ShiftToGenerateBottomDef = 0.350f,        // distance from support to contour (model layers)

            AvoidHoles = 15f,     // consider holes smaller then ... mm in diameter
            AvoidHolesOffset = 0.4f,           // offset from hole

            LinearAdvanceKFactorModel = 0.0000f, // setting of K-factor of linear advance when printing model
            LinearAdvanceKFactorSupport = 0.0000f, // setting of K-factor of linear advance when printing support

            MinContoursSegmentLength = 0.0f,  // Contour segment shorter than this value will be not printed
            MinContoursSegmentFeedRatio = 1.0f,  // Ratio from 0-1.0f to minimum segment feed for optimize setting MinContoursSegmentLength // 3.1.22

            ModelAutoScaleFactorX = 100.000f,  // Scale the model by this ratio [%]
            ModelAutoScaleFactorY = 100.000f,  // Scale the model by this ratio [%]
            ModelAutoScaleFactorZ = 100.000f,  // Scale the model by this ratio [%]
            TempExtruder = 360,    // ABS filament
            SupportTempExtruder = 0, // SupportTemp // 0 = disable feature. If set define ABS temp else Model filament temp
            TempBed = 215,
            TempChamber = 200,      // 0 means no control

            // fan control
            AutofanMinTime = 10.000f,  // below this time auto fan is at minimum 
            AutofanMinTimeSpeed = 100, // speed below minimum time
            AutofanMaxTime = 20.000f, // above this time, auto fan is off
            AutofanMaxTimeSpeed = 0, // speed above maximum time
            AutofanFixedEnabled = false, // If fixed fan speed is enabled
            AutofanFixedSpeed = 0.000f,       // fixed fan speed

            FiltrationFanSpeed = 15f,    // also used for head coolers. 0 is off
            VDB_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VDB
            VDT_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VDT
            VT_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VT
            VB_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during VB
            FL_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during first layer
            SG_SS_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during support
            BR_FanSpeed = 0,    // if set overrules filtration fan         // Head fan speed during bridging
            Raft_FanSpeed = 0,    // fans during raft 


            SL_ContourQuantity = 3,      // contour quantity
            SL_PrintContoursFromOutside = true,   // Order of the multiple external contours
            SL_ContourFeed = 0.0452f,  // feed during contour printing  // down Width changed from 0.0508 to 0.0452
            SL_ContourSpeed = 1200,    // speed during contour printing
            SL_ContourOffset = 0.220f,   // first contour nozzle offset in model surface
            ShrinkageCompensation = 0.220f,   // move first external contour   // shrinkage compensation (ShirinkageRatio)
            SL_InnerContourFeed = 0.0389f,  // feed during contour printing  // down Width changed from 0.0508 to 0.0389
            SL_InnerContourSpeed = 1200,    // speed during contour printing
            SL_InnerContourOffset = 0.440f,   // first contour nozzle offset in model surface
            SL_OverhangingContourShift = 0.220f,
            SL_OverhangingContoursFeedRatio = 1.1f,
            SL_BottomContourShift = 0.880f,           // third contour with larger feed and offset from layer below
            SL_BottomContourFeedRatio = 1.35f,

            NozzleOffsetHole = 0.32f,


            VDB_InfillFeed = 0.0568f, // Volume Density Bottom infill feed
            VDB_InfillSpeed = 1500,    // speed
            VDB_InfillIncrement = 0.65f,
            VDB_InfillOffset = 0,
            VDB_InfillRotate = 45,
            VDB_InfillConnectors = false,

            VDB_PrintContour = true,
            VDB_ContourFeed = 0.0568f,
            VDB_ContourSpeed = 2400,    // speed
            VDB_ContourOffset = 0.3f,   // offset from the inner model space
            VDB_Enlarge = 2,           // VDB enlarge for minimum width (SnakeMaximumDistance), default 2, this parameter will be multiplied by SliceThickness (default height of slice e.g 0.1) and + model contour SL_ContourOffset

            VDT_InfillFeed = 0.0661f,
            VDT_InfillSpeed = 1500,    // speed
            VDT_InfillIncrement = 1.000f,
            VDT_InfillOffset = 0.200f,
            VDT_InfillRotate = 45,
            VDT_InfillConnectors = false,

            VT_InfillFeed = 0.0360f,  // Volume density top buffer 
            VT_InfillSpeed = 1200,    // speed
            VT_InfillIncrement = 0.42000f,
            VT_InfillOffset = 0.08000f,
            VT_InfillRotate = 45,
            VT_InfillConnectors = true,           // connectors in VT
            VT_Enlarge = 2f,        // VT enlarge for minimum width (SnakeMaximumDistance), default 2, this parameter will be multiplied by SliceThickness (default height of slice e.g 0.1)
            VT_Quantity = 7,     // depth
            VT_SurfaceQuantity = 4,  // quantity of buffers on top surface

            VT_InfillSmallMinWidth = 0.099f, // Small infill min width
            VT_InfillSmallMinLength = 1.000f,  // Small infill min length, not implemented, reserve in case of need

            VB_InfillFeed = 0.0526f,
            VB_InfillSpeed = 1200,    // speed
            VB_InfillIncrement = 0.520f,
            VB_InfillOffset = 0.000f,
            VB_InfillRotate = 75,
            VB_InfillConnectors = true,           // connectors in VB
            VB_Enlarge = 2,          // VB width, default 2, this parameter will be multiplied by SliceThickness (default height of slice e.g 0.1)
            VB_Quantity = 4,     // depth
            VB_SurfaceQuantity = 2,  // quantity of buffers on top surface

            VS_Enable = true,
            VS_MinSmallWidth = 0.099f,
            VS_MinSmallFeed = 0.0190f,
            VS_MaxSmallWidth = 0.88f,
            VS_MaxSmallFeed = 0.0610f,
            VS_MinOneLineWidth = 0.3f,
            VS_MinSnakeLength = 0.6f,

            VS_Old_Increment = 0.4f,
            VS_Old_Offset = 0.180f,
            VS_Old_MinSegmentLength = 0.2f,
            VS_Old_Feed = 0.0277f,      // feed of stream in VS : 3.1.3.8 min(0.02000, w * Velocity * ExtrusionCoeff)

            VBS_MinSmallWidth = 0.099f,
            VBS_MinSmallFeed = 0.0200f,        // feed for minWidth
            VBS_MaxSmallWidth = 0.88f,
            VBS_MaxSmallFeed = 0.0622f,

            VTS_MinSmallWidth = 0.099f,
            VTS_MinSmallFeed = 0.0200f,        // feed for minWidth
            VTS_MaxSmallWidth = 0.88f,
            VTS_MaxSmallFeed = 0.0618f,

            IV_InfillFeed = 0.0776f,  // 3.1.6 changed to model infill feed
            IV_InfillSpeed = 3500,    // speed
            IV_InfillIncrement = 0.0f,
            IV_InfillOffset = 0.40f,
            IV_InfillRotate = 45,
            IV_InfillConnectors = true,
            IV_InfillEndAdd = 0f,

            EnableFirstLayer = true, // If first layer will be printed with special setting ( !this mode cannot be combined with no raft mode. ie in case of true, in the next option you should use false )
            FL_ContourFeed = 0.0672f,      //feed of 1st layer's contour
            FL_ContourSpeed = 1500,         // speed for the contour
            FL_InnerContourOffset = 0.4f, //inner contour from the model space (offset)
            FL_InfillFeed = 0.0568f,     //feed of model infill in 1st layer. Same like for raft the first layer
            FL_InfillSpeed = 1500,         // speed for the infill
            FL_InfillIncrement = 0.48f,
            FL_InfillOffset = 0.0f,
            FL_SecondLayerLower = 0.0625f, // 0.0625 == half of SliceThickness by default now, if not set will be default 0.0625
            FL_SupportFeed = 0.0568f,
            FL_InfillIncrementSupportRatio = 1.75f,
            FL_ModelSpace = 0.2f, // FL model space will be set based on the height of the first layer,if possible, in case of lower height this step will be skipped

            EnableFirstLayerNoRaft = true,  // If first layer will be printed with special setting (for no raft print - enabled option "Print without raft")
            FLNR_ContourFeed = 0.0538f,      //  feed of 1st layer's contour
            FLNR_ContourSpeed = 1500,         // speed for the contour
            FLNR_InnerContourOffset = 0.4f, //inner contour from the model space (offset)
            FLNR_InfillFeed = 0.0454f,       //feed of model infill in 1st layer. Same like for raft the first layer
            FLNR_InfillSpeed = 1500,         // speed for the infill
            FLNR_InfillIncrement = 0.48f,
            FLNR_InfillOffset = 0.2f,
            FLNR_SupportFeed = 0.0341f,      // feed for support in 1st layer for no raft ZXP0050: changed to 1/2 width which is FLNR_InfillFeed

            SB_Feed = 0.036f,
            SB_Speed = 2100,              //speed for support infill
            SB_InfillIncrement = 2.50f,
            SB_InfillOffset = 0.6f,         //4mm is for beacons. Some towers for support got bigger for beacon purposes.
            SB_InfillRotate = 165,
            SB_PyramidArea = 20f,
            SB_PyramidAngle = 60f,
            SB_HorizontalSpace = 0.8f,         // distance from support to contour (model layers)
            SB_HorizontalSpaceOverhang = 0.4f,
            SB_VerticalSpaceTop = 1,        // top distance form model
            SB_VerticalSpaceBottom = 0,        // bottom distance from model 3.1.14
            SB_DefaultAngle = 35f,      // default angle, will be set following
            SB_MinWidth = 0.8f,       // minimal width of supported overhang area
            SB_MinArea = 1f,       // minimal area of supported overhang area, anything under this area will not be supported
            SB_MaxUnsupportedOverhangShift = 0.59f,       // watch this value and should not be different from value in WriteToFile()
            SB_DivideSupportEveryXMillimeters = 0.0f,       // if more than 0 then all support will be divided to separate parts each max XX x XX x XXmm (for other printers)
            SB_DivideSupportXYIncrement = 0.0f,
            SB_DivideSupportXYWidth = 0.0f,
            SB_ModelOffsetDistance = 0.0f,   // value > 0, offset created supports away from vertical surfaces of model... 
            SB_ModelOffsetMinWidth = 0.0f,


            SG_InfillFeed = 0.0610f,    //  support grid infill
            SG_InfillSpeed = 1800,    // speed
            SG_InfillIncrement = 0.768f,    // support grid pattern move
            SG_InfillOffset = 0.20f,        // support grid pattern offset
            SG_InfillRotate = 75,        // support grid pattern rotate
            SG_EatSupportBase = 0.20f,     // Support grid cutting support
            SG_Quantity = 2,           // support grid quantity

            SS_InfillFeed = 0.0526f,        // support surface infill 
            SS_InfillSpeed = 2100,    // speed
            SS_InfillIncrement = 0.6f,
            SS_InfillOffset = 0.05f,
            SS_InfillRotate = 30,

            SS_PrintContour = true,
            SS_ContourFeed = 0.0526f,        //  temporary stay the same as support infill
            SS_ContourSpeed = 2100,    // speed
            SS_ContourOffset = 0.2f,    // offset infill to support base
            SS_ContourQuantity = 1,
            SS_Enlarge = 1.2f,      // 3.1.0.5 SS_Enlarge 
            SS_Flood = 1.000f,      // Decrease SupportSurface space by *100%...
            SS_Quantity = 3,             // depth
            SS_EatSupportBase = 0.2f,      // Support grid cutting support        // SS_EatSupportGrid by SS infill
            SS_EatSupportGrid = 0.2f,        // Support Surface infill cutting support grid, should stay as a hold value for now

            SS_AntiWarpingRing_Enable = false, // added 3.1.5.4.2

            SBT_Enabled = false,
            SBT_InfillFeed = 0.042200f,
            SBT_InfillIncrement = 0.4f,
            SBT_InfillOffset = 0.2f,
            SBT_InfillRotate = -30,     // 3.1.0.5 when no rotation, it is 45 degrees
            SBT_Flood = 0.000f,      // Decreased support surface by this value (*100%) to print SS over the SBT



            EnableBridge = true,   // If bridging feature is enabled
            BR_MaxLength = 20f,    // Max length of the bridge
            BR_InfillFeed = 0.0661f,   //  bridging infill
            BR_InfillSpeed = 1500,    // speed
            BR_InfillIncrement = 1f,       // bridging incrementation
            BR_Offset = 0.345f,   // bridging infill contour offset
            BR_Enlarge = 0.552f, // BR to BR distance 
            BR_BridgeContourFeedRatio = 1.0f,
            BR_BridgeContourSpeed = 1200,
            BR_BridgeSmallFeedRatio = 1.0f,
            BR_BridgeSmallSpeed = 1200,

            EnableRaft = true,     // If raft feature is enabled
            RaftBaseDoubleContour = true,      // double contour in raft base

            RB_Feed = 0.25f,
            RB_Speed = 600,
            RB_Increment = 2,
            RB_Offsets = 1.2f,
            RB_InfillRotate = 0,
            RB_RG_Enlarge = 8,
            RB_Height = 0.4f,
            RB_CleaningLineLength = 60, // in [mm]
            RB_RaftDefaultHeight = 0.25f,

            R2_Feed = 0.15f,
            R2_Speed = 1500,    // speed
            R2_Quantity = 1,


            RG_Feed = 0.065f,     // 3.1.3.5
            RG_Speed = 2500,    // speed
            RG_Increment = 1f,
            RG_InfillRotate = 90,
            RG_Quantity = 2,

            RS_Feed = 0.06f,
            RS_Speed = 2100,    // speed
            RS_Increment = 0.64f,
            RS_InfillRotate = 10,
            RS_Enlarge = 6,
            RS_Quantity = 3,        // depth

            BRM_Feed = 0.05f,     // 3.1.3.5
            BRM_Speed = 2100,    // speed
            BRM_Increment = 0.60f,
            BRM_Offset = 0.25f,
            BRM_Quantity = 3,


            // retractions

            R_IdleMoveSpeed = 7200,
            R_MinLength = 2.000f,     // minimal length that extruder will be retracted
            R_ForceRetractionOnLayerChange = true,  // force retraction on layer change, independent from segment length
            R_Back = 0.900f,      // back value
            R_BackSpeed = 5000,	   // back speed value
            R_Forward = 0.940f,     // forward value
            R_ForwardSpeed = 5000,	   // forward speed
            R_ForwardWasteTower = 0.940f,     // forward value				// MVD support
            R_LongJump = 0.000f,        // used for jump longer than 30mm to infill
            R_LongJumpAdd = 0.000f,
            R_ForwardIdle = 0.000f,
            R_LiftZEnable = true,    // enable lifting Z during jumps
            R_LiftZMinLength = 2.0f,      // minimal lenght for lifting Z
            R_LiftZHeight = 0.6f,      // height of lift Z

            R_JumpLiftZ = 0.6f,      // in case of jump (iLength >= 2), the lifting shall be allowed only in case to avoid the object (height of the wall) - due to stringing that may occur

            // offsets over contour

            SeamZigZag = 0.25f,      // A distance that will be omitted while printing
            ContourEntranceLength = 0.4f,    // A length of stream limited by SpeedLimit value
            ContourEntranceFeed = 0.000f,    // feed of stream limited by SpeedLimit
            ContourExitLength = 0.40f,    // A length of stream limited by SpeedLimit value
            ContourExitFeed = 0.000f,    // feed of stream limited by SpeedLimit


            CutContour = 0.24f,        // X narrowing contours                // Contour cutting, adds offset to model contours, 0 means no contour cutting
            CutContourStart = 0.16f,        // X(And later Y) starting from this z height // XYZ contour cuting ( formerly CutContour)
            CutContourSecond = 0.16f,   // second contour offset
            CutContourSecondStart = 0.16f,        // X(And later Y) starting from this z height // XYZ contour cuting ( formerly CutContour)
            CutContourSupport = 0.26f,        // support cutting , 0 means no support contour cutting
            CutContourSupportStart = 0.16f,   // support cutting start height
            SeamAvoidOverhangsShift = 0.085f,      // Hackish semi correction

            CutInfillPushContoursEnabled = false, // push all contours to one external, and one internal after cutting
            ES_ExtruderNrModel = 0,        // which extruder nr used with Model infill (enable and maximally used extruders at once), 0 = disabled
            ES_ExtruderNrSupport = 0,        // which extruder nr used with Support infill
            // which extruder are used in raft, =0 is disabled, contains 5 bits for raft base, [tower no1]...[tower no4]
            ES_ExtruderNrRaftLastGrid = 0,    // value in range 0-2
            ES_ExtruderNrRaftSurface = 0,     // value in range 0-2
            ES_ExtruderNrRaft = 0,

            ES_RetractionBeforeChangeToModelSpeed = 480,       // MM/S
            ES_PurgeAfterChangeToModelSpeed = 480,             // MM/S
            ES_RetractionBeforeChangeToSupportSpeed = 480,     // MM/S
            ES_PurgeAfterChangeToSupportSpeed = 480,            // MM/S
            ES_SleepTimeBeforeBrushing = 0,    // ms, set to change to allow custom time sleep and cleaning the nozzle
            ES_BrushingTimes = 0,                // how many times make extruder on/off/on movement times


            // automatic waste tower in quad into X plus side

            ES_CoolingTower = false,
            ES_WasteTowerSizeX = 40f,
            ES_WasteTowerSizeY = 16f,
            ES_WasteTowerCenterX = 100f,      // automatically adjusted depending on the header data... should stay for now
            ES_WasteTowerCenterY = 299f,      // automatically adjusted depending on the header data... should stay for now
            ES_WasteTowerOffset = 0.75f,

            ES_WasteTowerSpeedModel = 2000,	             // waste tower speed - in printing when contour <== tower
            ES_WasteTowerSpeedSupport = 2000,	             // waste tower speed - in printing when contour <== tower
            ES_WasteTowerFeedModel = 0.0452f,      // feed when printing the tower
            ES_WasteTowerFeedSupport = 0.0452f,    // feed when printing the tower

            ES_SupportOffsetZ = 0.0f,         // Experimental. Offset Z for support to allow more space for interlayer located beacon, in case that bigger opening is needed.

            SliceThickness = 0.25f,
            NozzleDiameter = 0.4f
        };
    }
}
