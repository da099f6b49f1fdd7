using Melvidor.Configuration;

namespace PrintProfiles5
{
	/// <summary>
	/// Profile configuration slicer
	/// </summary>
	public partial class ProfileFactory
	{
		/// <summary>
		/// Returns a fresh Configuration on every call, so a caller may change its copy without
		/// affecting later calls or the other profile. This set and CreateAlternateProfile21 share
		/// every value except IV_InfillIncrement, which is 1 mm here and 0 in the alternate set.
		/// Any other edit made here has to be repeated there, or the two profiles will drift apart.
		/// Several units are mixed on purpose. Feeds are volumetric rates in cm3/min, speeds are
		/// head motion in mm/min, and offsets, increments and lengths are in mm. Rotations are in
		/// degrees, and fan speeds read as percentages, with 100 as full speed and 0 as off. Worked
		/// example for the outer contour: 0.0482 cm3/min is 48.2 mm3/min, and at 1000 mm/min that
		/// is about 0.048 mm3 of material per mm of path. With a 0.3 mm layer (SliceThickness), the
		/// line comes out about 0.16 mm wide. Inner contours at 0.0464 cm3/min and 1000 mm/min give
		/// about 0.046 mm3 per mm.
		/// </summary>
		public static Configuration CreateDefaultProfile12()
		{
			return new Configuration
			{
				InfillMinimalSegmentLength = 0.05f, //segments shorter then this will be removed
				InfillMinimalSnakeLength = 0.2f,    //short snakes will removed
				SimplifyPolygonModel = 0.0062f,     //when this is higher, polygons will be more simple for model
				SimplifyPolygonSupport = 0.0625f,   //when this is higher, polygons will be more simple for supports
				LayerMinTimeInfillSlow = 10,                         // If layer time is lower than LayerMinTimeInfillSlow, infill speed will be reduced
				PolygonMinTimeContourSlow = 2.5f,                    // If contours time is lower than LayerMinTimeInfillSlow, contour speed will be reduced
				PolygonContourSlowRatio = 0.8f,               // Ratio of speed reduction
				MinSpeedLimit = 600,                                // If feedrate will be lower than this value, print is slower than thousand speed
				ShiftToGenerateTop = 0.3f,  // then infill will be empty, when this is bigger - solid infill will be more accurate with perimeter (macro TOP)
				ShiftToGenerateBottom = 0.08f, // then infill will be empty, when this is bigger - solid infill will be more accurate with perimeter (macro BOTTOM)
				ShiftToGenerateBottomDef = 0.3f, //  always default shiftBottom  (0.3), for VBS layers

				AvoidHoles = 10f, //If walls are longer, them poly will be separated by slowdown moves
				AvoidHolesOffset = 0.4f, //Slowdown moves depth
				// Linear advance k factor. With k-factor set to 0,extrusion exactly matches the slicer's volume matching, and the same volumeis reflected in the UI. 
				// With the non-zero values, the extruded volumecan be higher then expected e.g. for k-factor 0.07 the extrusion is 0.07mm longer than it would be without the linear advance.This difference, however, is removed on the travel moves (unless there are too small travels).
				// Generally, the higher the k-factor, the biggerthe extrusion pressure inside of the nozzle, the fasterthe motion must be to maintain the right extrusion volume.
				LinearAdvanceKFactorModel = 0f,    //K factor for anisotropic printing. suggested values 0.0 - 0.4
				LinearAdvanceKFactorSupport = 0f,  //K factor for anisotropic printing. suggested values 0.0 - 0.4
				MinContoursSegmentLength = 0f, 
				MinContoursSegmentFeedRatio = 1f,
				ModelAutoScaleFactorX = 100f,
				ModelAutoScaleFactorY = 100f,
				ModelAutoScaleFactorZ = 100f,
				TempExtruder = 260,
				SupportTempExtruder = 250,
				TempBed = 90,
				LowTempModel = 90,
				LowTempSupport = 90,
				WarmingTimeFromLowTempModel = 75,
				WarmingTimeFromLowTempSupport = 70,
				WarmingMarginTimeFromLowTempModel = 10,
				WarmingMarginTimeFromLowTempSupport = 10,
				AutofanMinTime = 10f,
				AutofanMinTimeSpeed = 100,
				AutofanMaxTime = 60f,
				AutofanMaxTimeSpeed = 0,
				AutofanFixedEnabled = false,
				AutofanFixedSpeed = 30f,

				FiltrationFanSpeed = 0f,
				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 0,
				VB_FanSpeed = 0,
				FL_FanSpeed = 0,
				SG_SS_FanSpeed = 80,
				BR_FanSpeed = 0,
				Raft_FanSpeed = 0,

				SL_ContourQuantity = 3, //Contours quantity
				SL_PrintContoursFromOutside = true, //when enabled, the inner contours are printed before the outer contours
				SL_ContourFeed = 0.0482f,    //contour feedrate[cm3 /min]
				SL_ContourSpeed = 1000,     //contour feedrate[mm / min]
				SL_ContourOffset = 0.22f,    //contour path offset[mm]
				ShrinkageCompensation = 0.22f,

				SL_InnerContourFeed = 0.0464f,     //feed rate of inner contours[cm3 / min]
				SL_InnerContourSpeed = 1000, //feed rate of inner contours for small polygons[mm / min]
				SL_InnerContourOffset = 0.44f,     // offset of inner contours [mm]
				SL_OverhangingContourShift = 0.22f, //amount of overhanging to consider contour as overhanging [mm] (current nozzle diameter value will be used if not found in configuration)
				SL_OverhangingContoursFeedRatio = 0.98f, //feed ratio compared to default contour parameter for overhanging contours
				SL_BottomContourShift = 0.88f, //new parameter - when contour is distant from base up to this value (slice height multiply by number) then the contour movement is in 'bottom mode' [mm]
				SL_BottomContourFeedRatio = 0.93f,  //new feed ratio for contours in bottom layers

				NozzleOffsetHole = 0.32f,  // pozycja Xc i Yc lub Xc + /- R: R_Size([mm])

				VDB_InfillFeed = 0.0621f, //for low density infill[cm3 /min]
				VDB_InfillSpeed = 4800,   //for low density infill[mm / min]
				VDB_InfillIncrement = 0.53f,  //for low density infill[mm]
				VDB_InfillOffset = 0.34f, //for low density infill [mm]
				VDB_InfillRotate = 45f,   //for low density infill [deg]
				VDB_InfillConnectors = true,  //for low density infill
				VDB_PrintContour = true,   //Contour printing : YES/NO switch 
				VDB_ContourFeed = 0.0621f,			//[cm3/min]
				VDB_ContourSpeed = 1200,				//[mm/min]
				VDB_ContourOffset = 0.3f,  //[mm]
				VDB_Enlarge = 2f, //If distance between contours are less then this param -set default values


				VDT_InfillFeed = 0.0621f, //for dense infill[cm3/min]
				VDT_InfillSpeed = 4800,   //for dense infill[mm/min]
				VDT_InfillIncrement = 0.5f,  //for dense infill[mm]
				VDT_InfillOffset = 0.22f, //[mm]
				VDT_InfillRotate = 45f,   //[deg]
				VDT_InfillConnectors = true,  //Bridges between infill lines
				VT_InfillFeed = 0.0505f, //for surfaces [cm3/min]
				VT_InfillSpeed = 2000,   //for surfaces[mm/min]
				VT_InfillIncrement = 0.48f,  //for surfaces[mm]
				VT_InfillOffset = 0.1f, //for surfaces[mm]
				VT_InfillRotate = 45f,   //for surfaces [deg]
				VT_InfillConnectors = true,  //for surfaces
				VT_Enlarge = 2f, //If distance between contours are less then fill mesh -set default values
				VT_Quantity = 6,  // Top contour layers quantity
				VT_SurfaceQuantity = 3,  // Top contour layers quantity if this is surface and has no contour (e.g. default  0.9mm layers)
				VT_InfillSmallMinWidth = 0.099f, //0.09899999499320984 - when below this - small infill will be generated [mm]
				VT_InfillSmallMinLength = 1f, //for below this - infill small lengths will be used [mm]
				VB_InfillFeed = 0.0436f, //for bottom surfaces [cm3/min]
				VB_InfillSpeed = 1200,   //for bottom surfaces[mm/min]
				VB_InfillIncrement = 0.44f,  //for bottom surfaces[mm]
				VB_InfillOffset = 0f, //for bottom surfaces[mm]
				VB_InfillRotate = 75f,   //for surfaces [deg]
				VB_InfillConnectors = true,  //Bridges between infill lines
				VB_Enlarge = 2f, //If distance between contours are less then fill mesh - set default values
				VB_Quantity = 3,  // Bottom contour layers quantity
				VB_SurfaceQuantity = 1u,  // Bottom contour layers quantity if this is surface and has no contour (e.g. default  0.9mm layers)

				VS_Enable = true,  // Enables/disables Rate of pattern adjustment function for occluded areas in surface layers
				VS_MinSmallWidth = 0.099f, //0.09899999499320984,  // below this width in the  surface - small feedrate is used [mm]
				VS_MinSmallFeed = 0.015f,  //for special situations - TOP/BOTTOM surface occluded with small objects [cm3/min] (VBS/VTS?)
				VS_MaxSmallWidth = 0.88f, //0.7919999957084656, // infill above this width, will be processed with special algorithm [mm]
				VS_MaxSmallFeed = 0.09f,  //for special situations - TOP/BOTTOM surface occluded with small objects [cm3/min] (VBS)
				VS_MinOneLineWidth = 0.3f, //0.3, // in some cases, one wall can make whole width, but it creates small open plane - it prevents this [mm]
				VS_MinSnakeLength = 0.4f,  /*0.4 - prevents creating too much snakes and small points, when in areas such as 0.3*1000 mm which will be fulfilled by 4 lines, generating 4 walls+3 connections. [mm] */
				VS_Old_Increment = 0.4f,//[mm] 
				VS_Old_Offset = 0.18f,//[mm]
				VS_Old_MinSegmentLength = 0.2f,   //[mm ]
				VS_Old_Feed = 0.0409f,//[cm3/min]

				// For one perimeter types
				VBS_MinSmallWidth = 0.099f,  // 0.09899999499320984 below this width - extrusion will be reduced [mm]
				VBS_MinSmallFeed = 0.03f, //  for special situations - TOP surface occluded with small objects [cm3/min]
				VBS_MaxSmallWidth = 0.88f, //0.7919999957084656 infill above this width, will be processed with special algorithm [mm]
				VBS_MaxSmallFeed = 0.0575f, // for special situations - TOP surface occluded with small objects [cm3/min]

				// For thick perimeter and single lane
				VTS_MinSmallWidth = 0.099f, // 0.09899999499320984 below this width - extrusion will be reduced [mm]
				VTS_MinSmallFeed = 0.007f,  // for special situations - TOP surface occluded with small objects [cm3/min]
				VTS_MaxSmallWidth = 0.88f, // 0.7919999957084656 infill above this width, will be processed with special algorithm [mm]
				VTS_MaxSmallFeed = 0.0909f, // for special situations - TOP surface occluded with small objects [cm3/min]

				IV_InfillFeed = 0.0645f, //for intermediate lines, interval(?) within model body[cm3/min]
				IV_InfillSpeed = 3500,   //for intermediate lines, interval(?), within model body [mm/min]
				IV_InfillIncrement = 1f,  //for intermediate lines, interval(?), within model body[mm]
				IV_InfillOffset = 0.2f, //for intermediate lines, interval(?), within model body[mm]
				IV_InfillRotate = 45f,   //for intermediate lines, interval(?), within model body[deg]
				IV_InfillConnectors = true,  //for intermediate lines, interval(?), bridges connecting them
												 //Does not work if not in "traveling" state! 
				IV_InfillStartAdd = 0f,
				IV_InfillEndAdd = 0f,

				EnableFirstLayer = true, //avoid first layer processing - false = disabled parameters from below
				FL_ContourFeed = 0.0445f,			//[cm3/min]       // first layer regular contour feedrate [cm3/min]
				FL_ContourSpeed = 1200,				//[mm/min]        // first layer regular contour movement speed [mm/min]
				FL_InnerContourOffset = 0.453f,    //first layer contour offset[mm]
				FL_InfillFeed = 0.0501f,   //first layer feedrate[cm3/min]
				FL_InfillSpeed = 1500,     //first layer speed[mm/min]
				FL_InfillIncrement = 0.55f,    //first layer pitch[mm]
				FL_InfillOffset = 0f,  //deprecated
				FL_SecondLayerLower = 0.075f,  //lowering level for second layer[mm]
				FL_SupportFeed = 0.0482f,   //first layer - support feedrate[cm3/min]
				FL_InfillIncrementSupportRatio = 1.5f,   //for supports - to generate linear supports - for V-Trax
				FL_ModelSpace = 0f, //decrease of pitch for the first layer

				EnableFirstLayerNoRaft = true, //avoid first layer processing - false = disabled parameters from below
				FLNR_ContourFeed = 0.0356f,			//[cm3/min]       // first layer regular contour feedrate [cm3/min]
				FLNR_ContourSpeed = 1200,				//[mm/min]        // first layer regular contour movement speed [mm/min]
				FLNR_InnerContourOffset = 0.453f,    //first layer contour offset[mm]
				FLNR_InfillFeed = 0.0401f,   //first layer feedrate[cm3/min]
				FLNR_InfillSpeed = 1500,     //first layer speed[mm/min]
				FLNR_InfillIncrement = 0.55f,    //first layer pitch[mm]
				FLNR_InfillOffset = 0.2f,  //deprecated
				FLNR_SupportFeed = 0.0289f,   //first layer - support feedrate[cm3/min]

				SB_Feed = 0.0422f,         //support body feedrate[cm3/min]
				SB_Speed = 3000,           //support body speed[mm/min]
				SB_InfillIncrement = 4,     //support body pitch[mm]
				SB_InfillOffset = 0.5f,    //support body offset[mm]
				SB_InfillRotate = 165f,  //support body rotate[deg]--
				SB_PyramidArea = 20f,      //pyramids size [mm^2] "Wierzcholek" 21
				SB_PyramidAngle = 60f,     //pyramids overhang angle
				SB_HorizontalSpace = 0.6f,     //support pillars distance[mm] --
				SB_HorizontalSpaceOverhang = 0.4f, //horizontal-branches distance[mm] -- 
													   //0 - not checked how it works
				SB_VerticalSpaceTop = 0,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 45f,     //degrees - cutting pillars angle for auto support bodies
				SB_MinWidth = 0.8f, //0.800000011920929 width when support pillars should be changed to horizontal-branches [mm]
				SB_MinArea = 1f,           //minimum surface for pillars [mm^2]
				SB_MaxUnsupportedOverhangShift = 0.59f, //0.5899999737739563 max supported overhang [mm] 

				SB_DivideSupportEveryXMillimeters = 0f,	//connections between supports
				SB_DivideSupportXYIncrement = 0f,	//connections between supports
				SB_DivideSupportXYWidth = 0f,	//connections between supports

				SB_ModelOffsetDistance = 0f,		// additional support wall
				SB_ModelOffsetMinWidth = 0f, //minimum width of additional [mm]


				SG_InfillFeed = 0.0575f,     //supports grids feedrate(bodies and small)[cm3/min]
				SG_InfillSpeed = 3000,       //supports grids speed(bodies and small)[mm/min]
				SG_InfillIncrement = 0.672f,     //supports grids pitch[mm]
				SG_InfillOffset = 0.2f,      //supports grids offset[mm]
				SG_InfillRotate = 75f,    //supports grids rotate[deg]
				SG_EatSupportBase = 0.2f,   //amount of included body to expand support grids
				SG_Quantity = 2,           //supports grids quantity

				SS_InfillFeed = 0.0457f,       //support contours feedrate[cm3/min]
				SS_InfillSpeed = 3000,         //support contours speed[mm/min]
				SS_InfillIncrement = 0.41f,        //support contours pitch[mm]
				SS_InfillOffset = 0.0242f,   //support contours offset[mm]
				SS_InfillRotate = 30f,      //support contours rotate[deg]
				SS_PrintContour = true,        //support contour printing : YES/NO switch
				SS_ContourFeed = 0.0457f,         //support contour feedrate[cm3/min]
				SS_ContourSpeed = 3600,           //support contour speed[mm/min]
				SS_ContourOffset = 0.2f,          //support contour offset[mm]
				SS_ContourQuantity = 1,           //support contour quantity
				SS_Enlarge = 1.2f,               //if between-lines distance less then this param -setted defaults
				SS_Flood = 0.8f,                 //amount of expanding support contours beyond model 0 - default (model xy size + shrink)
				SS_Quantity = 3,                 //support quantity
				SS_EatSupportBase = 0.2f,         //amount of included body to expand support[mm]
				SS_EatSupportGrid = 0.200f, //amount of included support grid to me support[mm]

				SS_AntiWarpingRing_Enable = false,
				SS_AntiWarpingRing_Layers = 3,    //3 - number of layers
				SS_AntiWarpingRing_Offset = 0.5f, //0.5 - offset between contours[mm]
				SS_AntiWarpingRing_Width = 0.858f, //0.8580000400543213 - distance between contours[mm]

				SBT_Enabled = true,            //new support grid cross
				SBT_InfillFeed = 0.0482f,      //support top feedrate[cm3/min]-
				SBT_InfillSpeed = 3000,        //support top speed[mm/min]-
				SBT_InfillIncrement = 0.4f,        //support top pitch[mm]-
				SBT_InfillOffset = 0.2f,           //support top offset[mm]-
				SBT_InfillRotate = 45f,         //support top rotate[deg]-
				SBT_Flood = 1f,                //support top expanding beyond model xy (model - support grids)

				EnableBridge = false, //in the model mode - avoid generating bridges
				BR_MaxLength = 15f,  // 15.0 - max bridge distance [mm]
				BR_InfillFeed = 0.0505f,    //bridge feedrate[cm3/min]
				BR_InfillSpeed = 2400,     //bridge speed[mm/min]
				BR_InfillIncrement = 0.8f,		//[mm]
				BR_Offset = 0.25f,	//[mm]
				BR_Enlarge = 0.4f,	//[mm]
				BR_BridgeContourFeedRatio = 1f, //ratio against regular contour settings
				BR_BridgeContourSpeed = 1000,  // regular contour settings
				BR_BridgeSmallFeedRatio = 1f, //ratio against infill settings
				BR_BridgeSmallSpeed = 2400,  //as above

				EnableRaft = true, // avoid raft processing - false = disabled parameters from below 

				RaftBaseDoubleContour = true,
				RB_Feed = 0.3f,		//first layer, grid 01 feedrate[cm3/min]
				RB_Speed = 1000,		//first layer, grid 01 speed[mm/min]
				RB_Increment = 4.5f,		//first layer, grid 01 pitch[mm]
				RB_Offsets = 1.3f,     //first layer, grid 01 lines overlay[mm]
				RB_InfillRotate = 0f,		//first layer, grid 01 rotate[deg]
				RB_RG_Enlarge = 9f,		//second row, grid 01 enlarger per raft elevation[%]
				RB_Height = 0.22f,		//raft first layer height[mm]
				RB_CleaningLineLength = 60f,  //raft first layer cleaning distance[mm]
				RB_RaftDefaultHeight = 0.2f, //height of raft

				R2_Feed = 0.07f,		//2 layers-height support feedrate[cm3/min]
				R2_Speed = 3000,		//2 layers-height support speed[mm/min]
				R2_Quantity = 1,		//etc.quantity

				RG_Feed = 0.05f,		//intermediate raft grids feedrate[cm3/min]
				RG_Speed = 3000,				//intermediate raft grids speed[mm/min]
				RG_Increment = 1f,				//intermediate raft grids pitch[mm]
				RG_InfillRotate = 90f,				//intermediate raft grids rotate[deg]
				RG_Quantity = 1,						//intermediate raft grids quantity

				RS_Feed = 0.0352f,		//contours around raft feedrate[cm3/min]
				RS_Speed = 2000,				//contours around raft speed[mm/min]
				RS_Increment = 0.4f,				//contours around raft offset[mm]
				RS_InfillRotate = 10f,			//contours around raft rotate[deg]
				RS_Enlarge = 5f,				//contours around raft, enlarging per raft height layer
				RS_Quantity = 3,						//contours around raft quantity

				BRM_Feed = 0.05f,		//base raft margins feedrate[cm3/min]
				BRM_Speed = 2100,		//base raft margins speed[mm/min]
				BRM_Increment = 0.6f,		//base raft margins offset from needle[mm]
				BRM_Offset = 0.25f,		//base raft margins offset[mm]
				BRM_Quantity = 3,		//base raft margins quantity

				R_IdleMoveSpeed = 7200,   // moves where motor isn't extruding[mm/min]
				R_MinLength = 2f,		// min. length for setting parameters from below [mm]
				R_ForceRetractionOnLayerChange = true, 
				R_Back = 1f,		//backling amount[mm]
				R_BackSpeed = 3000,		//backling speed[mm/min]
				R_Forward = 1.04f,		//forwarding amount[mm]
				R_ForwardSpeed = 3000,		//forwarding speed[mm/min]
				R_BackSupport = 2f,		//backling amount for supports [mm]
				R_BackSupportSpeed = 3600,		//backling speed for supports[mm/min]
				R_ForwardSupport = 2.02f,		//forwarding speed for supports[mm/min]
				R_ForwardSupportSpeed = 3600,		//forwarding speed for supports[mm/min]
				R_ForwardWasteTower = 1.04f,		//deprecated
				R_ForwardSupportWasteTower = 2.02f,		//deprecated
				R_LongJump = 0f,		//deprecated
				R_LongJumpAdd = 0f,			//deprecated
				R_ForwardIdle = 0f,			//deprecated
				R_LiftZEnable = true,		//Enable R_LiftZHeight - traveling with the raised head to avoid collisions with the body
				R_LiftZMinLength = 2f,		//lift head minimum distance[mm]
				R_LiftZHeight = 0.2f,		//lift head height[mm]
				R_JumpLiftZ = 1f,			//jumping moves type (Solid and/or Hybrid model settings), lifted level [mm]

				SeamZigZag = 0.25f, // [mm] 
				ContourEntranceLength = 0.4f, //tangential circular margin length[mm]
				ContourEntranceFeed = 0f, // ^^^^^ feedrate[cm3/min] - not used
				ContourExitLength = 0.4f,	//circular margin length[mm]
				ContourExitFeed = 0f,		//circular-margin feedrate[cm3/min]
				CutContour = 0.16f,		//contour small contacts length for quick cutting [mm] - segments shorter then that value will be printed with defined CutContour* speed
				CutContourStart = 0.16f, //contour small contacts length for quick cutting in starting point[mm]
				CutContourSecond = 0f,  // value for second contour[mm]
				CutContourSecondStart = 0f,  // value for second contour in starting point[mm]
				CutContourSupport = 0.16f, //contour small contacts length for quick cutting for support welding[mm]
				CutContourSupportStart = 0.16f,  //contour small contacts length for quick cutting for support welding in starting point[mm]
				SeamAvoidOverhangsShift = 0.085f, /* (0.85) ghsutting shift for movements from overhanging contour - it tries to avoid starting from overhanging beyond this param [mm] */
				CutInfillPushContoursEnabled = false,

				ES_ExtruderNrModel = 0,
				ES_ExtruderNrSupport = 1,
				ES_ExtruderNrRaftLastGrid = 1,
				ES_ExtruderNrRaftSurface = 1,
				ES_ExtruderNrRaft = 1,
				ES_RetractionBeforeChangeToModel = 20f,
				ES_RetractionBeforeChangeToModelSpeed = 480,
				ES_PurgeAfterChangeToModel = 20f,
				ES_PurgeAfterChangeToModelSpeed = 480,
				ES_RetractionBeforeChangeToSupport = 20f,
				ES_RetractionBeforeChangeToSupportSpeed = 480,
				ES_PurgeAfterChangeToSupport = 20f,
				ES_PurgeAfterChangeToSupportSpeed = 480,
				ES_SleepTimeBeforeBrushing = 0,
				ES_BrushingTimes = 0,
				ES_CoolingTower = false,
				ES_WasteTowerSizeX = 40f,
				ES_WasteTowerSizeY = 16f,
				ES_WasteTowerCenterX = 120f,
				ES_WasteTowerCenterY = 278f,
				ES_WasteTowerOffset = 0.48f,
				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,
				ES_WasteTowerFeedModel = 0.0482f,
				ES_WasteTowerFeedSupport = 0.0482f,

				ES_SupportOffsetZ = 0.0,

				SliceThickness = 0.3f,
				NozzleDiameter = 0.4f
			};
		}

		/// <summary>
		/// Returns a fresh Configuration on every call, so a caller may change its copy without
		/// affecting later calls or the other profile. Every value here matches
		/// CreateDefaultProfile12 except IV_InfillIncrement, which is 0 here and 1 mm there. The
		/// two sets are easy to confuse, because any edit to one of them leaves the other
		/// unchanged. When a shared setting is changed, both initializers need the same edit, or
		/// the two profiles will differ in more than that one spacing. To check that only the
		/// intended spacing differs, compare the two initializers property by property. The
		/// IV_InfillIncrement line should be the only mismatch.
		/// </summary>
		public static Configuration CreateAlternateProfile21()
		{
			return new Configuration
			{
				InfillMinimalSegmentLength = 0.05f, //segments shorter then this will be removed
				InfillMinimalSnakeLength = 0.2f,    //short snakes will removed
				SimplifyPolygonModel = 0.0062f,     //when this is higher, polygons will be more simple for model
				SimplifyPolygonSupport = 0.0625f,   //when this is higher, polygons will be more simple for supports
				LayerMinTimeInfillSlow = 10,                         // If layer time is lower than LayerMinTimeInfillSlow, infill speed will be reduced
				PolygonMinTimeContourSlow = 2.5f,                    // If contours time is lower than LayerMinTimeInfillSlow, contour speed will be reduced
				PolygonContourSlowRatio = 0.8f,               // Ratio of speed reduction
				MinSpeedLimit = 600,                                // If feedrate will be lower than this value, print is slower than thousand speed
				ShiftToGenerateTop = 0.3f,  // then infill will be empty, when this is bigger - solid infill will be more accurate with perimeter (macro TOP)
				ShiftToGenerateBottom = 0.08f, // then infill will be empty, when this is bigger - solid infill will be more accurate with perimeter (macro BOTTOM)
				ShiftToGenerateBottomDef = 0.3f, //  always default shiftBottom  (0.3), for VBS layers

				AvoidHoles = 10f, //If walls are longer, them poly will be separated by slowdown moves
				AvoidHolesOffset = 0.4f, //Slowdown moves depth
				// Linear advance k factor. With k-factor set to 0,extrusion exactly matches the slicer's volume matching, and the same volumeis reflected in the UI. 
				// With the non-zero values, the extruded volumecan be higher then expected e.g. for k-factor 0.07 the extrusion is 0.07mm longer than it would be without the linear advance.This difference, however, is removed on the travel moves (unless there are too small travels).
				// Generally, the higher the k-factor, the biggerthe extrusion pressure inside of the nozzle, the fasterthe motion must be to maintain the right extrusion volume.
				LinearAdvanceKFactorModel = 0f,    //K factor for anisotropic printing. suggested values 0.0 - 0.4
				LinearAdvanceKFactorSupport = 0f,  //K factor for anisotropic printing. suggested values 0.0 - 0.4
				MinContoursSegmentLength = 0f, 
				MinContoursSegmentFeedRatio = 1f,
				ModelAutoScaleFactorX = 100f,
				ModelAutoScaleFactorY = 100f,
				ModelAutoScaleFactorZ = 100f,
				TempExtruder = 260,
				SupportTempExtruder = 250,
				TempBed = 90,
				LowTempModel = 90,
				LowTempSupport = 90,
				WarmingTimeFromLowTempModel = 75,
				WarmingTimeFromLowTempSupport = 70,
				WarmingMarginTimeFromLowTempModel = 10,
				WarmingMarginTimeFromLowTempSupport = 10,
				AutofanMinTime = 10f,
				AutofanMinTimeSpeed = 100,
				AutofanMaxTime = 60f,
				AutofanMaxTimeSpeed = 0,
				AutofanFixedEnabled = false,
				AutofanFixedSpeed = 30f,

				FiltrationFanSpeed = 0f,
				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 0,
				VB_FanSpeed = 0,
				FL_FanSpeed = 0,
				SG_SS_FanSpeed = 80,
				BR_FanSpeed = 0,
				Raft_FanSpeed = 0,

				SL_ContourQuantity = 3, //Contours quantity
				SL_PrintContoursFromOutside = true, //when enabled, the inner contours are printed before the outer contours
				SL_ContourFeed = 0.0482f,    //contour feedrate[cm3 /min]
				SL_ContourSpeed = 1000,     //contour feedrate[mm / min]
				SL_ContourOffset = 0.22f,    //contour path offset[mm]
				ShrinkageCompensation = 0.22f,

				SL_InnerContourFeed = 0.0464f,     //feed rate of inner contours[cm3 / min]
				SL_InnerContourSpeed = 1000, //feed rate of inner contours for small polygons[mm / min]
				SL_InnerContourOffset = 0.44f,     // offset of inner contours [mm]
				SL_OverhangingContourShift = 0.22f, //amount of overhanging to consider contour as overhanging [mm] (current nozzle diameter value will be used if not found in configuration)
				SL_OverhangingContoursFeedRatio = 0.98f, //feed ratio compared to default contour parameter for overhanging contours
				SL_BottomContourShift = 0.88f, //new parameter - when contour is distant from base up to this value (slice height multiply by number) then the contour movement is in 'bottom mode' [mm]
				SL_BottomContourFeedRatio = 0.93f,  //new feed ratio for contours in bottom layers

				NozzleOffsetHole = 0.32f,  // pozycja Xc i Yc lub Xc + /- R: R_Size([mm])

				VDB_InfillFeed = 0.0621f, //for low density infill[cm3 /min]
				VDB_InfillSpeed = 4800,   //for low density infill[mm / min]
				VDB_InfillIncrement = 0.53f,  //for low density infill[mm]
				VDB_InfillOffset = 0.34f, //for low density infill [mm]
				VDB_InfillRotate = 45f,   //for low density infill [deg]
				VDB_InfillConnectors = true,  //for low density infill
				VDB_PrintContour = true,   //Contour printing : YES/NO switch 
				VDB_ContourFeed = 0.0621f,			//[cm3/min]
				VDB_ContourSpeed = 1200,				//[mm/min]
				VDB_ContourOffset = 0.3f,  //[mm]
				VDB_Enlarge = 2f, //If distance between contours are less then this param -set default values


				VDT_InfillFeed = 0.0621f, //for dense infill[cm3/min]
				VDT_InfillSpeed = 4800,   //for dense infill[mm/min]
				VDT_InfillIncrement = 0.5f,  //for dense infill[mm]
				VDT_InfillOffset = 0.22f, //[mm]
				VDT_InfillRotate = 45f,   //[deg]
				VDT_InfillConnectors = true,  //Bridges between infill lines
				VT_InfillFeed = 0.0505f, //for surfaces [cm3/min]
				VT_InfillSpeed = 2000,   //for surfaces[mm/min]
				VT_InfillIncrement = 0.48f,  //for surfaces[mm]
				VT_InfillOffset = 0.1f, //for surfaces[mm]
				VT_InfillRotate = 45f,   //for surfaces [deg]
				VT_InfillConnectors = true,  //for surfaces
				VT_Enlarge = 2f, //If distance between contours are less then fill mesh -set default values
				VT_Quantity = 6,  // Top contour layers quantity
				VT_SurfaceQuantity = 3,  // Top contour layers quantity if this is surface and has no contour (e.g. default  0.9mm layers)
				VT_InfillSmallMinWidth = 0.099f, //0.09899999499320984 - when below this - small infill will be generated [mm]
				VT_InfillSmallMinLength = 1f, //for below this - infill small lengths will be used [mm]
				VB_InfillFeed = 0.0436f, //for bottom surfaces [cm3/min]
				VB_InfillSpeed = 1200,   //for bottom surfaces[mm/min]
				VB_InfillIncrement = 0.44f,  //for bottom surfaces[mm]
				VB_InfillOffset = 0f, //for bottom surfaces[mm]
				VB_InfillRotate = 75f,   //for surfaces [deg]
				VB_InfillConnectors = true,  //Bridges between infill lines
				VB_Enlarge = 2f, //If distance between contours are less then fill mesh - set default values
				VB_Quantity = 3,  // Bottom contour layers quantity
				VB_SurfaceQuantity = 1u,  // Bottom contour layers quantity if this is surface and has no contour (e.g. default  0.9mm layers)

				VS_Enable = true,  // Enables/disables Rate of pattern adjustment function for occluded areas in surface layers
				VS_MinSmallWidth = 0.099f, //0.09899999499320984,  // below this width in the  surface - small feedrate is used [mm]
				VS_MinSmallFeed = 0.015f,  //for special situations - TOP/BOTTOM surface occluded with small objects [cm3/min] (VBS/VTS?)
				VS_MaxSmallWidth = 0.88f, //0.7919999957084656, // infill above this width, will be processed with special algorithm [mm]
				VS_MaxSmallFeed = 0.09f,  //for special situations - TOP/BOTTOM surface occluded with small objects [cm3/min] (VBS)
				VS_MinOneLineWidth = 0.3f, //0.3, // in some cases, one wall can make whole width, but it creates small open plane - it prevents this [mm]
				VS_MinSnakeLength = 0.4f,  /*0.4 - prevents creating too much snakes and small points, when in areas such as 0.3*1000 mm which will be fulfilled by 4 lines, generating 4 walls+3 connections. [mm] */
				VS_Old_Increment = 0.4f,//[mm] 
				VS_Old_Offset = 0.18f,//[mm]
				VS_Old_MinSegmentLength = 0.2f,   //[mm ]
				VS_Old_Feed = 0.0409f,//[cm3/min]

				// For one perimeter types
				VBS_MinSmallWidth = 0.099f,  // 0.09899999499320984 below this width - extrusion will be reduced [mm]
				VBS_MinSmallFeed = 0.03f, //  for special situations - TOP surface occluded with small objects [cm3/min]
				VBS_MaxSmallWidth = 0.88f, //0.7919999957084656 infill above this width, will be processed with special algorithm [mm]
				VBS_MaxSmallFeed = 0.0575f, // for special situations - TOP surface occluded with small objects [cm3/min]

				// For thick perimeter and single lane
				VTS_MinSmallWidth = 0.099f, // 0.09899999499320984 below this width - extrusion will be reduced [mm]
				VTS_MinSmallFeed = 0.007f,  // for special situations - TOP surface occluded with small objects [cm3/min]
				VTS_MaxSmallWidth = 0.88f, // 0.7919999957084656 infill above this width, will be processed with special algorithm [mm]
				VTS_MaxSmallFeed = 0.0909f, // for special situations - TOP surface occluded with small objects [cm3/min]

				IV_InfillFeed = 0.0645f, //for intermediate lines, interval(?) within model body[cm3/min]
				IV_InfillSpeed = 3500,   //for intermediate lines, interval(?), within model body [mm/min]
				IV_InfillIncrement = 0f,  //for intermediate lines, interval(?), within model body[mm]
				IV_InfillOffset = 0.2f, //for intermediate lines, interval(?), within model body[mm]
				IV_InfillRotate = 45f,   //for intermediate lines, interval(?), within model body[deg]
				IV_InfillConnectors = true,  //for intermediate lines, interval(?), bridges connecting them
												 //Does not work if not in "traveling" state! 
				IV_InfillStartAdd = 0f,
				IV_InfillEndAdd = 0f,

				EnableFirstLayer = true, //avoid first layer processing - false = disabled parameters from below
				FL_ContourFeed = 0.0445f,			//[cm3/min]       // first layer regular contour feedrate [cm3/min]
				FL_ContourSpeed = 1200,				//[mm/min]        // first layer regular contour movement speed [mm/min]
				FL_InnerContourOffset = 0.453f,    //first layer contour offset[mm]
				FL_InfillFeed = 0.0501f,   //first layer feedrate[cm3/min]
				FL_InfillSpeed = 1500,     //first layer speed[mm/min]
				FL_InfillIncrement = 0.55f,    //first layer pitch[mm]
				FL_InfillOffset = 0f,  //deprecated
				FL_SecondLayerLower = 0.075f,  //lowering level for second layer[mm]
				FL_SupportFeed = 0.0482f,   //first layer - support feedrate[cm3/min]
				FL_InfillIncrementSupportRatio = 1.5f,   //for supports - to generate linear supports - for V-Trax
				FL_ModelSpace = 0f, //decrease of pitch for the first layer

				EnableFirstLayerNoRaft = true, //avoid first layer processing - false = disabled parameters from below
				FLNR_ContourFeed = 0.0356f,			//[cm3/min]       // first layer regular contour feedrate [cm3/min]
				FLNR_ContourSpeed = 1200,				//[mm/min]        // first layer regular contour movement speed [mm/min]
				FLNR_InnerContourOffset = 0.453f,    //first layer contour offset[mm]
				FLNR_InfillFeed = 0.0401f,   //first layer feedrate[cm3/min]
				FLNR_InfillSpeed = 1500,     //first layer speed[mm/min]
				FLNR_InfillIncrement = 0.55f,    //first layer pitch[mm]
				FLNR_InfillOffset = 0.2f,  //deprecated
				FLNR_SupportFeed = 0.0289f,   //first layer - support feedrate[cm3/min]

				SB_Feed = 0.0422f,         //support body feedrate[cm3/min]
				SB_Speed = 3000,           //support body speed[mm/min]
				SB_InfillIncrement = 4,     //support body pitch[mm]
				SB_InfillOffset = 0.5f,    //support body offset[mm]
				SB_InfillRotate = 165f,  //support body rotate[deg]--
				SB_PyramidArea = 20f,      //pyramids size [mm^2] "Wierzcholek" 21
				SB_PyramidAngle = 60f,     //pyramids overhang angle
				SB_HorizontalSpace = 0.6f,     //support pillars distance[mm] --
				SB_HorizontalSpaceOverhang = 0.4f, //horizontal-branches distance[mm] -- 
													   //0 - not checked how it works
				SB_VerticalSpaceTop = 0,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 45f,     //degrees - cutting pillars angle for auto support bodies
				SB_MinWidth = 0.8f, //0.800000011920929 width when support pillars should be changed to horizontal-branches [mm]
				SB_MinArea = 1f,           //minimum surface for pillars [mm^2]
				SB_MaxUnsupportedOverhangShift = 0.59f, //0.5899999737739563 max supported overhang [mm] 

				SB_DivideSupportEveryXMillimeters = 0f,	//connections between supports
				SB_DivideSupportXYIncrement = 0f,	//connections between supports
				SB_DivideSupportXYWidth = 0f,	//connections between supports

				SB_ModelOffsetDistance = 0f,		// additional support wall
				SB_ModelOffsetMinWidth = 0f, //minimum width of additional [mm]


				SG_InfillFeed = 0.0575f,     //supports grids feedrate(bodies and small)[cm3/min]
				SG_InfillSpeed = 3000,       //supports grids speed(bodies and small)[mm/min]
				SG_InfillIncrement = 0.672f,     //supports grids pitch[mm]
				SG_InfillOffset = 0.2f,      //supports grids offset[mm]
				SG_InfillRotate = 75f,    //supports grids rotate[deg]
				SG_EatSupportBase = 0.2f,   //amount of included body to expand support grids
				SG_Quantity = 2,           //supports grids quantity

				SS_InfillFeed = 0.0457f,       //support contours feedrate[cm3/min]
				SS_InfillSpeed = 3000,         //support contours speed[mm/min]
				SS_InfillIncrement = 0.41f,        //support contours pitch[mm]
				SS_InfillOffset = 0.0242f,   //support contours offset[mm]
				SS_InfillRotate = 30f,      //support contours rotate[deg]
				SS_PrintContour = true,        //support contour printing : YES/NO switch
				SS_ContourFeed = 0.0457f,         //support contour feedrate[cm3/min]
				SS_ContourSpeed = 3600,           //support contour speed[mm/min]
				SS_ContourOffset = 0.2f,          //support contour offset[mm]
				SS_ContourQuantity = 1,           //support contour quantity
				SS_Enlarge = 1.2f,               //if between-lines distance less then this param -setted defaults
				SS_Flood = 0.8f,                 //amount of expanding support contours beyond model 0 - default (model xy size + shrink)
				SS_Quantity = 3,                 //support quantity
				SS_EatSupportBase = 0.2f,         //amount of included body to expand support[mm]
				SS_EatSupportGrid = 0.200f, //amount of included support grid to me support[mm]

				SS_AntiWarpingRing_Enable = false,
				SS_AntiWarpingRing_Layers = 3,    //3 - number of layers
				SS_AntiWarpingRing_Offset = 0.5f, //0.5 - offset between contours[mm]
				SS_AntiWarpingRing_Width = 0.858f, //0.8580000400543213 - distance between contours[mm]

				SBT_Enabled = true,            //new support grid cross
				SBT_InfillFeed = 0.0482f,      //support top feedrate[cm3/min]-
				SBT_InfillSpeed = 3000,        //support top speed[mm/min]-
				SBT_InfillIncrement = 0.4f,        //support top pitch[mm]-
				SBT_InfillOffset = 0.2f,           //support top offset[mm]-
				SBT_InfillRotate = 45f,         //support top rotate[deg]-
				SBT_Flood = 1f,                //support top expanding beyond model xy (model - support grids)

				EnableBridge = false, //in the model mode - avoid generating bridges
				BR_MaxLength = 15f,  // 15.0 - max bridge distance [mm]
				BR_InfillFeed = 0.0505f,    //bridge feedrate[cm3/min]
				BR_InfillSpeed = 2400,     //bridge speed[mm/min]
				BR_InfillIncrement = 0.8f,		//[mm]
				BR_Offset = 0.25f,	//[mm]
				BR_Enlarge = 0.4f,	//[mm]
				BR_BridgeContourFeedRatio = 1f, //ratio against regular contour settings
				BR_BridgeContourSpeed = 1000,  // regular contour settings
				BR_BridgeSmallFeedRatio = 1f, //ratio against infill settings
				BR_BridgeSmallSpeed = 2400,  //as above

				EnableRaft = true, // avoid raft processing - false = disabled parameters from below 

				RaftBaseDoubleContour = true,
				RB_Feed = 0.3f,		//first layer, grid 01 feedrate[cm3/min]
				RB_Speed = 1000,		//first layer, grid 01 speed[mm/min]
				RB_Increment = 4.5f,		//first layer, grid 01 pitch[mm]
				RB_Offsets = 1.3f,     //first layer, grid 01 lines overlay[mm]
				RB_InfillRotate = 0f,		//first layer, grid 01 rotate[deg]
				RB_RG_Enlarge = 9f,		//second row, grid 01 enlarger per raft elevation[%]
				RB_Height = 0.22f,		//raft first layer height[mm]
				RB_CleaningLineLength = 60f,  //raft first layer cleaning distance[mm]
				RB_RaftDefaultHeight = 0.2f, //height of raft

				R2_Feed = 0.07f,		//2 layers-height support feedrate[cm3/min]
				R2_Speed = 3000,		//2 layers-height support speed[mm/min]
				R2_Quantity = 1,		//etc.quantity

				RG_Feed = 0.05f,		//intermediate raft grids feedrate[cm3/min]
				RG_Speed = 3000,				//intermediate raft grids speed[mm/min]
				RG_Increment = 1f,				//intermediate raft grids pitch[mm]
				RG_InfillRotate = 90f,				//intermediate raft grids rotate[deg]
				RG_Quantity = 1,						//intermediate raft grids quantity

				RS_Feed = 0.0352f,		//contours around raft feedrate[cm3/min]
				RS_Speed = 2000,				//contours around raft speed[mm/min]
				RS_Increment = 0.4f,				//contours around raft offset[mm]
				RS_InfillRotate = 10f,			//contours around raft rotate[deg]
				RS_Enlarge = 5f,				//contours around raft, enlarging per raft height layer
				RS_Quantity = 3,						//contours around raft quantity

				BRM_Feed = 0.05f,		//base raft margins feedrate[cm3/min]
				BRM_Speed = 2100,		//base raft margins speed[mm/min]
				BRM_Increment = 0.6f,		//base raft margins offset from needle[mm]
				BRM_Offset = 0.25f,		//base raft margins offset[mm]
				BRM_Quantity = 3,		//base raft margins quantity

				R_IdleMoveSpeed = 7200,   // moves where motor isn't extruding[mm/min]
				R_MinLength = 2f,		// min. length for setting parameters from below [mm]
				R_ForceRetractionOnLayerChange = true, 
				R_Back = 1f,		//backling amount[mm]
				R_BackSpeed = 3000,		//backling speed[mm/min]
				R_Forward = 1.04f,		//forwarding amount[mm]
				R_ForwardSpeed = 3000,		//forwarding speed[mm/min]
				R_BackSupport = 2f,		//backling amount for supports [mm]
				R_BackSupportSpeed = 3600,		//backling speed for supports[mm/min]
				R_ForwardSupport = 2.02f,		//forwarding speed for supports[mm/min]
				R_ForwardSupportSpeed = 3600,		//forwarding speed for supports[mm/min]
				R_ForwardWasteTower = 1.04f,		//deprecated
				R_ForwardSupportWasteTower = 2.02f,		//deprecated
				R_LongJump = 0f,		//deprecated
				R_LongJumpAdd = 0f,			//deprecated
				R_ForwardIdle = 0f,			//deprecated
				R_LiftZEnable = true,		//Enable R_LiftZHeight - traveling with the raised head to avoid collisions with the body
				R_LiftZMinLength = 2f,		//lift head minimum distance[mm]
				R_LiftZHeight = 0.2f,		//lift head height[mm]
				R_JumpLiftZ = 1f,			//jumping moves type (Solid and/or Hybrid model settings), lifted level [mm]

				SeamZigZag = 0.25f, // [mm] 
				ContourEntranceLength = 0.4f, //tangential circular margin length[mm]
				ContourEntranceFeed = 0f, // ^^^^^ feedrate[cm3/min] - not used
				ContourExitLength = 0.4f,	//circular margin length[mm]
				ContourExitFeed = 0f,		//circular-margin feedrate[cm3/min]
				CutContour = 0.16f,		//contour small contacts length for quick cutting [mm] - segments shorter then that value will be printed with defined CutContour* speed
				CutContourStart = 0.16f, //contour small contacts length for quick cutting in starting point[mm]
				CutContourSecond = 0f,  // value for second contour[mm]
				CutContourSecondStart = 0f,  // value for second contour in starting point[mm]
				CutContourSupport = 0.16f, //contour small contacts length for quick cutting for support welding[mm]
				CutContourSupportStart = 0.16f,  //contour small contacts length for quick cutting for support welding in starting point[mm]
				SeamAvoidOverhangsShift = 0.085f, /* (0.85) ghsutting shift for movements from overhanging contour - it tries to avoid starting from overhanging beyond this param [mm] */
				CutInfillPushContoursEnabled = false,

				ES_ExtruderNrModel = 0,
				ES_ExtruderNrSupport = 1,
				ES_ExtruderNrRaftLastGrid = 1,
				ES_ExtruderNrRaftSurface = 1,
				ES_ExtruderNrRaft = 1,
				ES_RetractionBeforeChangeToModel = 20f,
				ES_RetractionBeforeChangeToModelSpeed = 480,
				ES_PurgeAfterChangeToModel = 20f,
				ES_PurgeAfterChangeToModelSpeed = 480,
				ES_RetractionBeforeChangeToSupport = 20f,
				ES_RetractionBeforeChangeToSupportSpeed = 480,
				ES_PurgeAfterChangeToSupport = 20f,
				ES_PurgeAfterChangeToSupportSpeed = 480,
				ES_SleepTimeBeforeBrushing = 0,
				ES_BrushingTimes = 0,
				ES_CoolingTower = false,
				ES_WasteTowerSizeX = 40f,
				ES_WasteTowerSizeY = 16f,
				ES_WasteTowerCenterX = 120f,
				ES_WasteTowerCenterY = 278f,
				ES_WasteTowerOffset = 0.48f,
				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,
				ES_WasteTowerFeedModel = 0.0482f,
				ES_WasteTowerFeedSupport = 0.0482f,

				ES_SupportOffsetZ = 0.0,

				SliceThickness = 0.3f,
				NozzleDiameter = 0.4f
			};
		}
	}
}
