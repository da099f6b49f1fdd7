namespace PrintProfiles6
{
    /// <summary>
    /// Builds complete slicing profiles. Each call returns its own new configuration object.
    /// </summary>
    public partial class ProfileFactory
    {
		/// <summary>
		/// Get default configuration
		/// </summary>
		/// <returns></returns>
		public static Melvidor.Configuration.Configuration CreateDefaultConfiguration7()
        {
			// A new object is built on each call, so callers may change the returned configuration
			// freely without affecting later calls. Keep the infill pairs consistent when editing
			// values here: for each region the increment must stay above the offset, or
			// neighbouring lines merge (VDB 0.5808 > 0.15, VDT 1.5 > 0.18, VT 0.5356 > 0.18, VB
			// 0.76 > 0.0). VT_InfillIncrement must also stay below VDT_InfillIncrement (0.5356 <
			// 1.5). Speeds are in mm/min and lengths in mm. The shift and contour values are set
			// as multiples of the 0.3 mm slice thickness and the 0.6 mm nozzle diameter given at
			// the end (for example 0.33, 0.66 and 1.32), so changing either of those usually means
			// revisiting these values too. SimplifyPolygonModel 0.00625 is half of one 0.0125 mm
			// pixel at 80 pixels/mm. Retraction forward 0.84 is slightly more than back 0.8, so
			// each un-retract pushes back 0.04 mm more filament than was pulled in. Every extruder
			// selector is 0, so model, support and all raft layers print from the same extruder.
			return new Melvidor.Configuration.Configuration
			{
				InfillMinimalSegmentLength = 0.05f, // low value can cause problems because START_POINT and END_POINT are located close to each other
				InfillMinimalSnakeLength = 0.2f, // low value can cause problems because short line is extruded using small amount of material

				SimplifyPolygonModel = 0.00625f, // 1/2 pixel in matrix slice precision 80 [pixels / mm]
				SimplifyPolygonSupport = 0.0625f, // low value causes CPU overload

				LayerMinTimeInfillSlow = 8, // [sec]
				PolygonMinTimeContourSlow = 2.5f, // [sec]
				PolygonContourSlowRatio = 0.6f, // [ratio]
				MinSpeedLimit = 600, //feed mm/min

				ShiftToGenerateTop = 0.45f, // [mm]
				ShiftToGenerateBottom = 0.12f, // [mm]
				ShiftToGenerateBottomDef = 0.45f, // [mm]

				AvoidHoles = 0f, // 1 - enable, 0 - disable
				AvoidHolesOffset = 0.6f, // [mm]

				LinearAdvanceKFactorModel = 0f, // Marlin & Repetier K-factor
				LinearAdvanceKFactorSupport = 0f, // Marlin & Repetier K-factor

				MinContoursSegmentLength = 0, // LAYER INFILL - add min segment length on contours - 0 - off
				MinContoursSegmentFeedRatio = 1,

				ModelAutoScaleFactorX = 100f,
				ModelAutoScaleFactorY = 100f,
				ModelAutoScaleFactorZ = 100f,

				TempExtruder = 250, //temperature
				SupportTempExtruder = 0,
				TempBed = 80, //temperature

				AutofanMinTime = 8f,
				AutofanMinTimeSpeed = 100,
				AutofanMaxTime = 45f,
				AutofanMaxTimeSpeed = 0,

				AutofanFixedEnabled = true,
				AutofanFixedSpeed = 40f,

				FiltrationFanSpeed = 0f,

				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 0,
				VB_FanSpeed = 100,

				FL_FanSpeed = 100,
				SG_SS_FanSpeed = 100,
				BR_FanSpeed = 100,

				Raft_FanSpeed = 0,

				SL_ContourQuantity = 2,
				SL_PrintContoursFromOutside = true,
				SL_ContourFeed = 0.0818f, // [mm]
				SL_ContourSpeed = 1200, // [mm/min]
				SL_ContourOffset = 0.33f, // [mm]
				ShrinkageCompensation = 0.33f, // UVP - [mm]
				SL_InnerContourFeed = 0.0818f, // [mm]
				SL_InnerContourSpeed = 1200, // [mm/min]
				SL_InnerContourOffset = 0.66f, // [mm]
				SL_OverhangingContourShift = 0.33f, // [mm] Warning - this needs to be used together with SL_OverhangingContoursFeedRatio parameter to get nice first layer!!
				SL_OverhangingContoursFeedRatio = 1.3f, // [ratio]
				SL_BottomContourShift = 1.32f, // [mm] Warning - this needs to be used together with SL_BottomContourFeedRatio parameter to get nice first layer!!
				SL_BottomContourFeedRatio = 1.15f, // [ratio]

				NozzleOffsetHole = 0.45f, // Holes manager [mm]

				// LAYER INFILL SECTION { VDB = VERY DEFAULT BASE, VDT = VERY DEFAULT TOP, VB = BOTTOM, VT = TOP
				VDB_InfillFeed = 0.0825f,
				VDB_InfillSpeed = 2400,
				VDB_InfillIncrement = 0.5808f,
				VDB_InfillOffset = 0.15f,   // [mm] Warning - increment<offset causes that material is joined together 
				VDB_InfillRotate = 45.0f,
				VDB_InfillConnectors = true,
				VDB_PrintContour = true,
				VDB_ContourFeed = 0.0825f, // [mm]
				VDB_ContourSpeed = 2400, // [mm/min]
				VDB_ContourOffset = 0.363f, // [mm]
				VDB_Enlarge = 2.0f, // [mm]

				VDT_InfillFeed = 0.0893f,
				VDT_InfillSpeed = 2400,
				VDT_InfillIncrement = 1.5f,
				VDT_InfillOffset = 0.18f,   // [mm] Warning - increment<offset causes that material is joined together 
				VDT_InfillRotate = 45.0f,
				VDT_InfillConnectors = true,

				// *** WARNING ***
				// Relation: VT_InfillIncrement < VDT_InfillIncrement 
				VT_InfillFeed = 0.0638f,
				VT_InfillSpeed = 2400,
				VT_InfillIncrement = 0.5356f,
				VT_InfillOffset = 0.18f,    // [mm] Warning - increment<offset causes that material is joined together 
				VT_InfillRotate = 45.0f,
				VT_InfillConnectors = true,
				VT_Enlarge = 2.0f, // [mm]
				VT_Quantity = 6,
				VT_SurfaceQuantity = 3,
				VT_InfillSmallMinWidth = 0.099f, // small size region for top layers
				VT_InfillSmallMinLength = 1.5f, // length for small segments getting added to bigger lines after region is generated (tested for 150mm without contours)

				VB_InfillFeed = 0.1005f,
				VB_InfillSpeed = 2000,
				VB_InfillIncrement = 0.76f,
				VB_InfillOffset = 0.0f,     // [mm] Warning - increment<offset causes that material is joined together
				VB_InfillRotate = 75.0f,
				VB_InfillConnectors = true,
				VB_Enlarge = 2.0f, // [mm]
				VB_Quantity = 3,
				VB_SurfaceQuantity = 1,

				VS_Enable = true,
				VS_MinSmallWidth = 0.099f, // Small top layer min segment width for top layers (including surface layers)
				VS_MinSmallFeed = 0.0127f, // Small top layer min feed for segments
				VS_MaxSmallWidth = 1.32f, // Small top layer max width for top layers (including surface layers)
				VS_MaxSmallFeed = 0.1601f, // Small top layer max feed for segments
				VS_MinOneLineWidth = 0.45f, // Small top layer - if vertical segment exceeds the value add, it is added in ortogonal direction
				VS_MinSnakeLength = 0.9f, // Small top layer - if added segment exceeds the value shift the whole fan, otherwise try normal
				VS_Old_Increment = 0.6f, // Small top layer - increment for small holes
				VS_Old_Offset = 0.27f, // Small top layer - offset for small holes
				VS_Old_MinSegmentLength = 0.3f, // Small top layer - if generated segment is less than 0.3f mm, skip it - Skip short lines to avoid uncompleted infill
				VS_Old_Feed = 0.0728f,    // Small top layer - extrusion amount for small holes

				VBS_MinSmallWidth = 0.099f, // Small BOTTOM layer min segment width for top layers (including surface layers)
				VBS_MinSmallFeed = 0.015f, // Small BOTTOM layer min feed for segments
				VBS_MaxSmallWidth = 1.32f, // Small BOTTOM layer max width for top layers (including surface layers)
				VBS_MaxSmallFeed = 0.1267f, // Small BOTTOM layer max feed for segments

				VTS_MinSmallWidth = 0.099f, // Small TOP layer min segment width for top layers (including surface layers)
				VTS_MinSmallFeed = 0.0127f, // Small TOP layer min feed for segments
				VTS_MaxSmallWidth = 1.32f, // Small TOP layer max width for top layers (including surface layers)
				VTS_MaxSmallFeed = 0.1601f, // Small TOP layer max feed for segments

				// LAYER INFILL SECTION } END
				IV_InfillFeed = 0.1117f,
				IV_InfillSpeed = 2400,
				IV_InfillIncrement = 1.0f,
				IV_InfillOffset = 0.35f,
				IV_InfillRotate = 45.0f,
				IV_InfillConnectors = true,
				IV_InfillStartAdd = 0.0f,// mm
				IV_InfillEndAdd = 0.0f, // mm

				EnableFirstLayer = true,
				FL_ContourFeed = 0.0818f,
				FL_ContourSpeed = 900,
				FL_InnerContourOffset = 0.66f, // [mm]
				FL_InfillFeed = 0.0825f,
				FL_InfillSpeed = 1200,
				FL_InfillIncrement = 0.7f,
				FL_InfillOffset = 0.0f,
				FL_SecondLayerLower = 0.075f, // Second layer lower in all regions
				FL_SupportFeed = 0.1304f, // Warning - we need to use anchor feed ratio to compensate higher Z!!!
				FL_InfillIncrementSupportRatio = 1.5f,
				FL_ModelSpace = 0.3f,

				EnableFirstLayerNoRaft = true,
				FLNR_ContourFeed = 0.0654f,
				FLNR_ContourSpeed = 900,
				FLNR_InnerContourOffset = 0.66f, // [mm]
				FLNR_InfillFeed = 0.066f,
				FLNR_InfillSpeed = 1200,
				FLNR_InfillIncrement = 0.7f,
				FLNR_InfillOffset = 0.2f,
				FLNR_SupportFeed = 0.0783f,

				SB_Feed = 0.0593f,
				SB_Speed = 2400,
				SB_InfillIncrement = 3.5f,
				SB_InfillOffset = 0.75f,
				SB_InfillRotate = 165,
				SB_PyramidArea = 20,
				SB_PyramidAngle = 60,
				SB_HorizontalSpace = 0.9f,
				SB_HorizontalSpaceOverhang = 0.3f,
				SB_VerticalSpaceTop = 1,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 30,
				SB_MinWidth = 0.8f,
				SB_MinArea = 1f,
				SB_MaxUnsupportedOverhangShift = 0.59f,

				SG_InfillFeed = 0.1042f,
				SG_InfillSpeed = 2400,
				SG_InfillIncrement = 1.08f,
				SG_InfillOffset = 0.3f,
				SG_InfillRotate = 75.0f,
				SG_EatSupportBase = 0.2f,
				SG_Quantity= 1,

				SS_InfillFeed = 0.0818f,
				SS_InfillSpeed = 3000,
				SS_InfillIncrement = 0.72f,
				SS_InfillOffset = 0.0f,
				SS_InfillRotate = 30,
				SS_PrintContour = true,
				SS_ContourFeed = 0.0818f, // [mm]
				SS_ContourSpeed = 2400, // [mm/min]
				SS_ContourOffset = 0.3f, // [mm]
				SS_ContourQuantity = 1,
				SS_Enlarge = 2.0f, // [mm]
				SS_Flood = 1.2f,
				SS_Quantity = 3,
				SS_SmallMinFeed = 0.015f, // Small segment min feed
				SS_SmallMaxFeed = 0.0818f, // Small segment max feed
				SS_SmallMinWidth = 0.199f, // Small segment min width
				SS_SmallMaxWidth = 0.72f, // Small segment max width

				SS_EatSupportBase = 0.3f,
				SS_EatSupportGrid = 0.3f,

				SS_AntiWarpingRing_Enable = false,

				SBT_Enabled = false,

				EnableBridge = true,
				BR_MaxLength = 31.0f,
				BR_InfillFeed = 0.0818f,
				BR_InfillSpeed = 600,
				BR_InfillIncrement = 0.51f,
				BR_Offset = 0.36f,
				BR_Enlarge = 0.576f,
				BR_BridgeContourFeedRatio = 1.0f,
				BR_BridgeContourSpeed = 1200,
				BR_BridgeSmallFeedRatio = 1.0f,
				BR_BridgeSmallSpeed = 600,


				EnableRaft = true,

				RaftBaseDoubleContour = true,


				RB_Feed = 0.3f,
				RB_Speed = 600,
				RB_Increment = 4.0f,
				RB_Offsets = 1.3f,
				RB_InfillRotate = 0.0f,
				RB_RG_Enlarge = 9.0f,
				RB_Height = 0.22f,
				RB_CleaningLineLength = 60.0f,
				RB_RaftDefaultHeight = 0.2f,

				R2_Feed = 0.070f,
				R2_Speed = 2400,
				R2_Quantity = 1,


				RG_Feed = 0.06f,
				RG_Speed = 3000,
				RG_Increment = 1.5f,
				RG_InfillRotate = 90.0f,
				RG_Quantity = 2,

				RS_Feed = 0.049f,
				RS_Speed = 3000,
				RS_Increment = 0.6f,
				RS_InfillRotate = 10.0f,
				RS_Enlarge = 5.0f,
				RS_Quantity = 3,

				BRM_Feed = 0.060f,
				BRM_Speed = 2400,
				BRM_Increment = 0.6f,
				BRM_Offset = 0.25f,
				BRM_Quantity = 3,

				R_IdleMoveSpeed = 12000,

				R_MinLength = 2f,
				R_ForceRetractionOnLayerChange = true,
				R_Back = 0.8f,
				R_BackSpeed = 2200,
				R_Forward = 0.84f,
				R_ForwardSpeed = 2200,
				R_BackSupport = 0f,
				R_BackSupportSpeed = 0,
				R_ForwardSupport = 0f,
				R_ForwardSupportSpeed = 0,
				R_ForwardWasteTower = 0.84f,
				R_ForwardSupportWasteTower = 0f,
				R_LongJump = 0f,
				R_LongJumpAdd = 0f,
				R_ForwardIdle = 0f,
				R_LiftZEnable = true,
				R_LiftZMinLength = 2.0f, // [mm]
				R_LiftZHeight = 0.2f, // [mm]
				R_JumpLiftZ = 0f, // [mm]

				SeamZigZag = 0.25f,
				ContourEntranceLength = 0.3f,
				ContourEntranceFeed = 0.0818f,
				ContourExitLength = 0.3f,
				ContourExitFeed = 0.0818f,
				CutContour = 0.24f,
				CutContourStart = 0.24f,
				CutContourSecond = 0.24f,
				CutContourSecondStart = 0.12f,
				CutContourSupport = 0.24f,
				CutContourSupportStart = 0.24f,
				SeamAvoidOverhangsShift = 0.085f, // Offset value


				CutInfillPushContoursEnabled = false,


				ES_ExtruderNrModel = 0, // extruder for model
				ES_ExtruderNrSupport = 0, // extruder for support
				ES_ExtruderNrRaftLastGrid = 0, // extruder for last raft layer
				ES_ExtruderNrRaftSurface = 0, // extruder for surface first layer
				ES_ExtruderNrRaft = 0, // extruder for raft

				ES_CoolingTower = false,

				ES_WasteTowerSizeX = 40.0f,
				ES_WasteTowerSizeY = 16.0f,
				ES_WasteTowerCenterX = 175.0f,
				ES_WasteTowerCenterY = 187.0f,
				ES_WasteTowerOffset = 0.66f,
				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,
				ES_WasteTowerFeedModel = 0.0818f,
				ES_WasteTowerFeedSupport = 0.0818f,

				SliceThickness = 0.3f,//	[mm]
				NozzleDiameter = 0.6f,//	[mm]
			};
		}

		/// <summary>
		/// Default configuration with IV_InfillIncrement set to 0
		/// </summary>
		/// <returns></returns>
		public static Melvidor.Configuration.Configuration CreateAlternateConfiguration()
        {
			// A fresh instance is built on every call, so setting a field below never touches the
			// object returned to other callers of CreateDefaultConfiguration7.
			var configuration = ProfileFactory.CreateDefaultConfiguration7();

			// The only change from the default profile: inner infill spacing drops from 1.0 mm to
			// 0. Everything else stays identical, so any edit to the default also reaches this
			// variant.
			configuration.IV_InfillIncrement = 0f;

			return configuration;
		}
	}
}
