/*
 * Builds two fixed print settings profiles as `Melvidor.Configuration.Configuration` objects for
 * the partial `PrintProfileFactory` class. Each static method returns a new instance filled by an
 * object initializer that contains only literal values, so the methods share no state and can be
 * called in any order. The two initializers set the same properties to the same values with one
 * exception: `IV_InfillIncrement` is 1.0 in the standard profile and 0.00 in the zero-increment
 * profile. Nothing is read from input, so each call gives the same settings.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Xml.XPath;

namespace PrintProfiles2
{
	public partial class PrintProfileFactory
	{
		/// <summary>
		/// Returns a newly built standard configuration each time it is called. Callers get their
		/// own object, so they can change its properties without affecting later results from this
		/// method or from `CreateZeroIncrementProfile3`. There are no parameters and no branches,
		/// so the method cannot fail on input. Any failure could only come from the `Configuration`
		/// constructor or its property setters.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateStandardProfile3()
		{
			// The object initializer runs the parameterless `Configuration` constructor first and
			// then assigns each listed property in the order written. Any property not listed here
			// keeps whatever value the constructor or the field default gives it. Each `(float)`
			// cast on a double literal rounds to the nearest float, so for example 0.009375 is
			// stored as a float close to that value, not as the exact decimal. `SB_PyramidArea` is
			// a constant expression: 20000 / 1000.0f is evaluated as float division and gives
			// 20.0f. Several values repeat as multiples of 0.22, such as 0.44 and 0.88. They are
			// separate literals, though, so editing one does not change the others.
			return new Melvidor.Configuration.Configuration
			{
				InfillMinimalSegmentLength = (float)0.05,
				InfillMinimalSnakeLength = (float)0.20,
				SimplifyPolygonModel = (float)0.009375,
				SimplifyPolygonSupport = (float)0.09375,
				LayerMinTimeInfillSlow = 10,
				PolygonMinTimeContourSlow = (float)3.0,
				PolygonContourSlowRatio = (float)0.8,
				MinSpeedLimit = 1200,
				ShiftToGenerateTop = (float)0.30,
				ShiftToGenerateBottom = (float)0.08,
				ShiftToGenerateBottomDef = (float)0.30,
				AvoidHoles = (float)0.00,
				AvoidHolesOffset = (float)0.4,
				LinearAdvanceKFactorModel = 0,
				LinearAdvanceKFactorSupport = 0,
				MinContoursSegmentLength = (float)0.40,
				MinContoursSegmentFeedRatio = (float)1.00,
				ModelAutoScaleFactorX = (float)100.00,
				ModelAutoScaleFactorY = (float)100.00,
				ModelAutoScaleFactorZ = (float)100.00,

				TempExtruder = 250,
				SupportTempExtruder = 0,
				TempBed = 80,

				AutofanMinTime = 10,
				AutofanMinTimeSpeed = 100,
				AutofanMaxTime = 45,
				AutofanMaxTimeSpeed = 100,
				AutofanFixedEnabled = false,
				AutofanFixedSpeed = 100,

				FiltrationFanSpeed = 0,
				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 100,
				VB_FanSpeed = 100,
				FL_FanSpeed = 100,
				SG_SS_FanSpeed = 100,
				BR_FanSpeed = 100,
				Raft_FanSpeed = 0,

				SL_ContourQuantity = 3,
				SL_PrintContoursFromOutside = true,
				SL_ContourFeed = (float)0.05930,
				SL_ContourSpeed = 1500,
				SL_ContourOffset = (float)0.22,
				ShrinkageCompensation = (float)0.22,

				SL_InnerContourFeed = (float)0.05530,
				SL_InnerContourSpeed = 1500,
				SL_InnerContourOffset = (float)0.44,

				SL_OverhangingContourShift = (float)0.22,
				SL_OverhangingContoursFeedRatio = (float)1.10,

				SL_BottomContourShift = (float)0.88,
				SL_BottomContourFeedRatio = (float)1.15,

				NozzleOffsetHole = (float)0.28,

				VDB_InfillFeed = (float)0.07680,
				VDB_InfillSpeed = 4800,
				VDB_InfillIncrement = (float)0.55,
				VDB_InfillOffset = (float)0.18,
				VDB_InfillRotate = (float)45.00,
				VDB_InfillConnectors = true,

				VDB_PrintContour = true,
				VDB_ContourFeed = (float)0.07680,
				VDB_ContourSpeed = 3600,
				VDB_ContourOffset = (float)0.25,

				VDB_Enlarge = (float)2.0,

				VDT_InfillFeed = (float)0.07680,
				VDT_InfillSpeed = 3400,
				VDT_InfillIncrement = (float)0.800,
				VDT_InfillOffset = (float)0.14,
				VDT_InfillRotate = 45,
				VDT_InfillConnectors = true,


				VT_InfillFeed = (float)0.04790,
				VT_InfillSpeed = 3600,
				VT_InfillIncrement = (float)0.4,
				VT_InfillOffset = (float)0.12,
				VT_InfillRotate = (float)45.00,
				VT_InfillConnectors = true,

				VT_Enlarge = (float)2.0,

				VT_Quantity = 4,
				VT_SurfaceQuantity = 2,
				VT_InfillSmallMinWidth = (float)0.099,
				VT_InfillSmallMinLength = (float)1.0,

				VB_InfillFeed = (float)0.05930,
				VB_InfillSpeed = 2400,
				VB_InfillIncrement = (float)0.70,
				VB_InfillOffset = (float)0.00,
				VB_InfillRotate = 75,
				VB_InfillConnectors = true,

				VB_Enlarge = (float)2.0,

				VB_Quantity = 3,
				VB_SurfaceQuantity = 1,

				VS_Enable = true,
				VS_MinSmallWidth = (float)0.099,
				VS_MinSmallFeed = (float)0.016,
				VS_MaxSmallWidth = (float)0.88,
				VS_MaxSmallFeed = (float)0.1017,

				VS_MinOneLineWidth = (float)0.30,
				VS_MinSnakeLength = (float)0.6,

				VS_Old_Increment = (float)0.40,
				VS_Old_Offset = (float)0.18,
				VS_Old_MinSegmentLength = (float)0.2,
				VS_Old_Feed = (float)0.04620,

				VBS_MinSmallWidth = (float)0.099,
				VBS_MinSmallFeed = (float)0.07,
				VBS_MaxSmallWidth = (float)0.88,
				VBS_MaxSmallFeed = (float)0.0718,

				VTS_MinSmallWidth = (float)0.099,
				VTS_MinSmallFeed = (float)0.013,
				VTS_MaxSmallWidth = (float)0.88,
				VTS_MaxSmallFeed = (float)0.1117,

				IV_InfillFeed = (float)0.07180,
				IV_InfillSpeed = 5400,

				IV_InfillIncrement = (float)1.0,
				IV_InfillOffset = (float)0.18,
				IV_InfillRotate = (float)45.00,
				IV_InfillConnectors = true,

				IV_InfillStartAdd = 0,
				IV_InfillEndAdd = 0,

				EnableFirstLayer = true,
				FL_ContourFeed = (float)0.06080,
				FL_ContourSpeed = 2400,
				FL_InnerContourOffset = (float)0.44,

				FL_InfillFeed = (float)0.05180,
				FL_InfillSpeed = 2400,
				FL_InfillIncrement = (float)0.57,
				FL_InfillOffset = (float)0.0,
				FL_SecondLayerLower = (float)0.075,

				FL_SupportFeed = (float)0.05680,
				FL_InfillIncrementSupportRatio = 1.5f,

				FL_ModelSpace = (float)0.20,


				EnableFirstLayerNoRaft = true,
				FLNR_ContourFeed = (float)0.04870,
				FLNR_ContourSpeed = 2400,
				FLNR_InnerContourOffset = (float)0.44,

				FLNR_InfillFeed = (float)0.04150,
				FLNR_InfillSpeed = 2400,
				FLNR_InfillIncrement = (float)0.57,
				FLNR_InfillOffset = (float)0.2,

				FLNR_SupportFeed = (float)0.03410,

				SB_Feed = (float)0.04190,
				SB_Speed = 6000,
				SB_InfillIncrement = 3.0f,
				SB_InfillOffset = 0.5F,
				SB_InfillRotate = 165,
				SB_PyramidArea = 20000 / 1000.0f,
				SB_PyramidAngle = 60,
				SB_HorizontalSpace = (float)0.6,
				SB_HorizontalSpaceOverhang = (float)0.25,
				SB_VerticalSpaceTop = 1,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 45,
				SB_MinWidth = (float)0.8,
				SB_MinArea = (float)1.0,

				SB_MaxUnsupportedOverhangShift = 0.59f,

				SG_InfillFeed = (float)0.06680,
				SG_InfillSpeed = 6000,
				SG_InfillIncrement = (float)0.72,
				SG_InfillOffset = 0.2f,
				SG_InfillRotate = 75,
				SG_EatSupportBase = (float)0.20,
				SG_Quantity = 1,

				SS_InfillFeed = (float)0.05530,
				SS_InfillSpeed = 3600,
				SS_InfillIncrement = (float)0.44,
				SS_InfillOffset = (float)0.0,
				SS_InfillRotate = 30,
				SS_PrintContour = true,
				SS_ContourFeed = (float)0.05530,
				SS_ContourSpeed = 3600,
				SS_ContourOffset = (float)0.20,
				SS_ContourQuantity = 1,
				SS_ContourOffsetOverhang = (float)0.44,
				SS_Enlarge = (float)2.0,
				SS_Flood = (float)0.8,
				SS_Quantity = 2,
				SS_SmallMinFeed = (float)0.01,
				SS_SmallMaxFeed = (float)0.0553,
				SS_SmallMinWidth = (float)0.149,
				SS_SmallMaxWidth = (float)0.44,
				SS_EatSupportBase = (float)0.20,
				SS_EatSupportGrid = (float)0.20,


				SS_AntiWarpingRing_Enable = false,

				SBT_Enabled = false,

				EnableBridge = true,

				BR_MaxLength = 31,
				BR_InfillFeed = (float)0.05530,
				BR_InfillSpeed = 600,

				BR_InfillIncrement = (float)0.38,
				BR_Offset = (float)0.254,
				BR_Enlarge = (float)0.4064,
				BR_BridgeContourFeedRatio = (float)1.0,
				BR_BridgeContourSpeed = 1500,
				BR_BridgeSmallFeedRatio = (float)1.0,
				BR_BridgeSmallSpeed = 1200,

				EnableRaft = true,
				RaftBaseDoubleContour = true,

				RB_Feed = (float)0.30000,
				RB_Speed = 1200,
				RB_Increment = (float)4.0,
				RB_Offsets = (float)1.3,
				RB_InfillRotate = (float)0.0,
				RB_RG_Enlarge = (float)5.0,
				RB_Height = (float)0.25,
				RB_CleaningLineLength = (float)60.0,
				RB_RaftDefaultHeight = (float)0.2,

				R2_Feed = (float)0.07000,
				R2_Speed = 6000,
				R2_Quantity = 1,

				RG_Feed = (float)0.05000,
				RG_Speed = 5400,
				RG_Increment = 1.0f,
				RG_InfillRotate = 90,
				RG_Quantity = 1,

				RS_Feed = 0.034f,
				RS_Speed = 6000,
				RS_Increment = (float)0.4,
				RS_InfillRotate = 10,
				RS_Enlarge = 5,
				RS_Quantity = 2,

				BRM_Feed = (float)0.05,
				BRM_Speed = 4800,
				BRM_Increment = (float)0.4,
				BRM_Offset = (float)0.25,
				BRM_Quantity = 2,

				R_IdleMoveSpeed = 12000,
				R_MinLength = (float)2.0,

				R_ForceRetractionOnLayerChange = true,
				R_Back = (float)0.80,
				R_BackSpeed = 2200,
				R_Forward = (float)0.88,
				R_ForwardSpeed = 2200,
				R_BackSupport = (float)0.0,
				R_BackSupportSpeed = 0,
				R_ForwardSupport = (float)0.0,
				R_ForwardSupportSpeed = 0,
				R_ForwardWasteTower = (float)0.88,
				R_ForwardSupportWasteTower = (float)0.0,
				R_LongJump = 0.0f,
				R_LongJumpAdd = 0.0f,
				R_ForwardIdle = 0,
				R_LiftZEnable = true,
				R_LiftZMinLength = (float)5.0,
				R_LiftZHeight = (float)0.2,
				R_JumpLiftZ = 0.0f,

				SeamZigZag = (float)0.25,


				ContourEntranceLength = (float)0.3,
				ContourEntranceFeed = (float)0.0,

				ContourExitLength = (float)0.30,
				ContourExitFeed = (float)0.0,

				CutContour = (float)0.24,
				CutContourStart = (float)0.24,
				CutContourSecond = (float)0.08,
				CutContourSecondStart = (float)0.08,
				CutContourSupport = (float)0.24,
				CutContourSupportStart = (float)0.24,

				SeamAvoidOverhangsShift = (float)0.085,

				CutInfillPushContoursEnabled = false,

				ES_ExtruderNrModel = 0,
				ES_ExtruderNrSupport = 0,
				ES_ExtruderNrRaftLastGrid = 0,
				ES_ExtruderNrRaftSurface = 0,
				ES_ExtruderNrRaft = 0,

				ES_CoolingTower = false,
				ES_WasteTowerSizeX = (float)40.0,
				ES_WasteTowerSizeY = (float)16.0,
				ES_WasteTowerCenterX = 275,
				ES_WasteTowerCenterY = 287,
				ES_WasteTowerOffset = (float)0.44,
				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,
				ES_WasteTowerFeedModel = (float)0.059300,
				ES_WasteTowerFeedSupport = (float)0.059300,


				SliceThickness = (float)0.30,
				NozzleDiameter = (float)0.40,
			};
		}

		/// <summary>
		/// Returns a configuration that matches `CreateStandardProfile3` property for property,
		/// except that `IV_InfillIncrement` is 0.00 here instead of 1.0. Both methods write out
		/// every value in full rather than one building on the other. Any change meant for both
		/// profiles therefore has to be made in both initializers, or the two will differ in more
		/// than this one setting. Like the standard method, it takes no input, has no branches, and
		/// gives a fresh instance on every call.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateZeroIncrementProfile3()
		{
			// Each property is assigned after the parameterless constructor runs, so unlisted
			// properties keep their defaults, just as in the standard profile. The float casts and
			// the 20000 / 1000.0f expression for `SB_PyramidArea` give the same values as there
			// (for example, 20.0f). The `IV_InfillIncrement` line is the one place where this
			// initializer departs from the standard one. A reader comparing the two lists should
			// look there first.
			return new Melvidor.Configuration.Configuration
			{
				InfillMinimalSegmentLength = (float)0.05,
				InfillMinimalSnakeLength = (float)0.20,
				SimplifyPolygonModel = (float)0.009375,
				SimplifyPolygonSupport = (float)0.09375,
				LayerMinTimeInfillSlow = 10,
				PolygonMinTimeContourSlow = (float)3.0,
				PolygonContourSlowRatio = (float)0.8,
				MinSpeedLimit = 1200,
				ShiftToGenerateTop = (float)0.30,
				ShiftToGenerateBottom = (float)0.08,
				ShiftToGenerateBottomDef = (float)0.30,
				AvoidHoles = (float)0.00,
				AvoidHolesOffset = (float)0.4,
				LinearAdvanceKFactorModel = 0,
				LinearAdvanceKFactorSupport = 0,
				MinContoursSegmentLength = (float)0.40,
				MinContoursSegmentFeedRatio = (float)1.00,
				ModelAutoScaleFactorX = (float)100.00,
				ModelAutoScaleFactorY = (float)100.00,
				ModelAutoScaleFactorZ = (float)100.00,

				TempExtruder = 250,
				SupportTempExtruder = 0,
				TempBed = 80,

				AutofanMinTime = 10,
				AutofanMinTimeSpeed = 100,
				AutofanMaxTime = 45,
				AutofanMaxTimeSpeed = 100,
				AutofanFixedEnabled = false,
				AutofanFixedSpeed = 100,

				FiltrationFanSpeed = 0,
				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 100,
				VB_FanSpeed = 100,
				FL_FanSpeed = 100,
				SG_SS_FanSpeed = 100,
				BR_FanSpeed = 100,
				Raft_FanSpeed = 0,

				SL_ContourQuantity = 3,
				SL_PrintContoursFromOutside = true,
				SL_ContourFeed = (float)0.05930,
				SL_ContourSpeed = 1500,
				SL_ContourOffset = (float)0.22,
				ShrinkageCompensation = (float)0.22,

				SL_InnerContourFeed = (float)0.05530,
				SL_InnerContourSpeed = 1500,
				SL_InnerContourOffset = (float)0.44,

				SL_OverhangingContourShift = (float)0.22,
				SL_OverhangingContoursFeedRatio = (float)1.10,

				SL_BottomContourShift = (float)0.88,
				SL_BottomContourFeedRatio = (float)1.15,

				NozzleOffsetHole = (float)0.28,

				VDB_InfillFeed = (float)0.07680,
				VDB_InfillSpeed = 4800,
				VDB_InfillIncrement = (float)0.55,
				VDB_InfillOffset = (float)0.18,
				VDB_InfillRotate = (float)45.00,
				VDB_InfillConnectors = true,

				VDB_PrintContour = true,
				VDB_ContourFeed = (float)0.07680,
				VDB_ContourSpeed = 3600,
				VDB_ContourOffset = (float)0.25,

				VDB_Enlarge = (float)2.0,

				VDT_InfillFeed = (float)0.07680,
				VDT_InfillSpeed = 3400,
				VDT_InfillIncrement = (float)0.800,
				VDT_InfillOffset = (float)0.14,
				VDT_InfillRotate = 45,
				VDT_InfillConnectors = true,


				VT_InfillFeed = (float)0.04790,
				VT_InfillSpeed = 3600,
				VT_InfillIncrement = (float)0.4,
				VT_InfillOffset = (float)0.12,
				VT_InfillRotate = (float)45.00,
				VT_InfillConnectors = true,

				VT_Enlarge = (float)2.0,

				VT_Quantity = 4,
				VT_SurfaceQuantity = 2,
				VT_InfillSmallMinWidth = (float)0.099,
				VT_InfillSmallMinLength = (float)1.0,

				VB_InfillFeed = (float)0.05930,
				VB_InfillSpeed = 2400,
				VB_InfillIncrement = (float)0.70,
				VB_InfillOffset = (float)0.00,
				VB_InfillRotate = 75,
				VB_InfillConnectors = true,

				VB_Enlarge = (float)2.0,

				VB_Quantity = 3,
				VB_SurfaceQuantity = 1,

				VS_Enable = true,
				VS_MinSmallWidth = (float)0.099,
				VS_MinSmallFeed = (float)0.016,
				VS_MaxSmallWidth = (float)0.88,
				VS_MaxSmallFeed = (float)0.1017,

				VS_MinOneLineWidth = (float)0.30,
				VS_MinSnakeLength = (float)0.6,

				VS_Old_Increment = (float)0.40,
				VS_Old_Offset = (float)0.18,
				VS_Old_MinSegmentLength = (float)0.2,
				VS_Old_Feed = (float)0.04620,

				VBS_MinSmallWidth = (float)0.099,
				VBS_MinSmallFeed = (float)0.07,
				VBS_MaxSmallWidth = (float)0.88,
				VBS_MaxSmallFeed = (float)0.0718,

				VTS_MinSmallWidth = (float)0.099,
				VTS_MinSmallFeed = (float)0.013,
				VTS_MaxSmallWidth = (float)0.88,
				VTS_MaxSmallFeed = (float)0.1117,

				IV_InfillFeed = (float)0.07180,
				IV_InfillSpeed = 5400,

				IV_InfillIncrement = (float)0.00,
				IV_InfillOffset = (float)0.18,
				IV_InfillRotate = (float)45.00,
				IV_InfillConnectors = true,

				IV_InfillStartAdd = 0,
				IV_InfillEndAdd = 0,

				EnableFirstLayer = true,
				FL_ContourFeed = (float)0.06080,
				FL_ContourSpeed = 2400,
				FL_InnerContourOffset = (float)0.44,

				FL_InfillFeed = (float)0.05180,
				FL_InfillSpeed = 2400,
				FL_InfillIncrement = (float)0.57,
				FL_InfillOffset = (float)0.0,
				FL_SecondLayerLower = (float)0.075,

				FL_SupportFeed = (float)0.05680,
				FL_InfillIncrementSupportRatio = 1.5f,

				FL_ModelSpace = (float)0.20,


				EnableFirstLayerNoRaft = true,
				FLNR_ContourFeed = (float)0.04870,
				FLNR_ContourSpeed = 2400,
				FLNR_InnerContourOffset = (float)0.44,

				FLNR_InfillFeed = (float)0.04150,
				FLNR_InfillSpeed = 2400,
				FLNR_InfillIncrement = (float)0.57,
				FLNR_InfillOffset = (float)0.2,

				FLNR_SupportFeed = (float)0.03410,

				SB_Feed = (float)0.04190,
				SB_Speed = 6000,
				SB_InfillIncrement = 3.0f,
				SB_InfillOffset = 0.5F,
				SB_InfillRotate = 165,
				SB_PyramidArea = 20000 / 1000.0f,
				SB_PyramidAngle = 60,
				SB_HorizontalSpace = (float)0.6,
				SB_HorizontalSpaceOverhang = (float)0.25,
				SB_VerticalSpaceTop = 1,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 45,
				SB_MinWidth = (float)0.8,
				SB_MinArea = (float)1.0,

				SB_MaxUnsupportedOverhangShift = 0.59f,

				SG_InfillFeed = (float)0.06680,
				SG_InfillSpeed = 6000,
				SG_InfillIncrement = (float)0.72,
				SG_InfillOffset = 0.2f,
				SG_InfillRotate = 75,
				SG_EatSupportBase = (float)0.20,
				SG_Quantity = 1,

				SS_InfillFeed = (float)0.05530,
				SS_InfillSpeed = 3600,
				SS_InfillIncrement = (float)0.44,
				SS_InfillOffset = (float)0.0,
				SS_InfillRotate = 30,
				SS_PrintContour = true,
				SS_ContourFeed = (float)0.05530,
				SS_ContourSpeed = 3600,
				SS_ContourOffset = (float)0.20,
				SS_ContourQuantity = 1,
				SS_ContourOffsetOverhang = (float)0.44,
				SS_Enlarge = (float)2.0,
				SS_Flood = (float)0.8,
				SS_Quantity = 2,
				SS_SmallMinFeed = (float)0.01,
				SS_SmallMaxFeed = (float)0.0553,
				SS_SmallMinWidth = (float)0.149,
				SS_SmallMaxWidth = (float)0.44,
				SS_EatSupportBase = (float)0.20,
				SS_EatSupportGrid = (float)0.20,


				SS_AntiWarpingRing_Enable = false,

				SBT_Enabled = false,

				EnableBridge = true,

				BR_MaxLength = 31,
				BR_InfillFeed = (float)0.05530,
				BR_InfillSpeed = 600,

				BR_InfillIncrement = (float)0.38,
				BR_Offset = (float)0.254,
				BR_Enlarge = (float)0.4064,
				BR_BridgeContourFeedRatio = (float)1.0,
				BR_BridgeContourSpeed = 1500,
				BR_BridgeSmallFeedRatio = (float)1.0,
				BR_BridgeSmallSpeed = 1200,

				EnableRaft = true,
				RaftBaseDoubleContour = true,

				RB_Feed = (float)0.30000,
				RB_Speed = 1200,
				RB_Increment = (float)4.0,
				RB_Offsets = (float)1.3,
				RB_InfillRotate = (float)0.0,
				RB_RG_Enlarge = (float)5.0,
				RB_Height = (float)0.25,
				RB_CleaningLineLength = (float)60.0,
				RB_RaftDefaultHeight = (float)0.2,

				R2_Feed = (float)0.07000,
				R2_Speed = 6000,
				R2_Quantity = 1,

				RG_Feed = (float)0.05000,
				RG_Speed = 5400,
				RG_Increment = 1.0f,
				RG_InfillRotate = 90,
				RG_Quantity = 1,

				RS_Feed = 0.034f,
				RS_Speed = 6000,
				RS_Increment = (float)0.4,
				RS_InfillRotate = 10,
				RS_Enlarge = 5,
				RS_Quantity = 2,

				BRM_Feed = (float)0.05,
				BRM_Speed = 4800,
				BRM_Increment = (float)0.4,
				BRM_Offset = (float)0.25,
				BRM_Quantity = 2,

				R_IdleMoveSpeed = 12000,
				R_MinLength = (float)2.0,

				R_ForceRetractionOnLayerChange = true,
				R_Back = (float)0.80,
				R_BackSpeed = 2200,
				R_Forward = (float)0.88,
				R_ForwardSpeed = 2200,
				R_BackSupport = (float)0.0,
				R_BackSupportSpeed = 0,
				R_ForwardSupport = (float)0.0,
				R_ForwardSupportSpeed = 0,
				R_ForwardWasteTower = (float)0.88,
				R_ForwardSupportWasteTower = (float)0.0,
				R_LongJump = 0.0f,
				R_LongJumpAdd = 0.0f,
				R_ForwardIdle = 0,
				R_LiftZEnable = true,
				R_LiftZMinLength = (float)5.0,
				R_LiftZHeight = (float)0.2,
				R_JumpLiftZ = 0.0f,

				SeamZigZag = (float)0.25,


				ContourEntranceLength = (float)0.3,
				ContourEntranceFeed = (float)0.0,

				ContourExitLength = (float)0.30,
				ContourExitFeed = (float)0.0,

				CutContour = (float)0.24,
				CutContourStart = (float)0.24,
				CutContourSecond = (float)0.08,
				CutContourSecondStart = (float)0.08,
				CutContourSupport = (float)0.24,
				CutContourSupportStart = (float)0.24,

				SeamAvoidOverhangsShift = (float)0.085,

				CutInfillPushContoursEnabled = false,

				ES_ExtruderNrModel = 0,
				ES_ExtruderNrSupport = 0,
				ES_ExtruderNrRaftLastGrid = 0,
				ES_ExtruderNrRaftSurface = 0,
				ES_ExtruderNrRaft = 0,

				ES_CoolingTower = false,
				ES_WasteTowerSizeX = (float)40.0,
				ES_WasteTowerSizeY = (float)16.0,
				ES_WasteTowerCenterX = 275,
				ES_WasteTowerCenterY = 287,
				ES_WasteTowerOffset = (float)0.44,
				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,
				ES_WasteTowerFeedModel = (float)0.059300,
				ES_WasteTowerFeedSupport = (float)0.059300,


				SliceThickness = (float)0.30,
				NozzleDiameter = (float)0.40,
			};
		}
	}
}
