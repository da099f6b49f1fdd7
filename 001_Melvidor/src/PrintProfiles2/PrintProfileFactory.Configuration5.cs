/*
 * Produces two fixed sets of print-slicing parameters. Each comes from a static method that
 * constructs a fresh Configuration and fills it through one large object initializer. Nothing is
 * read or cached between calls, so the methods can be called in any order and any number of times.
 * Values are written as literals or small constant expressions such as 50f / 1000f, which the
 * compiler folds to 0.05. #region blocks group the settings by print feature, from geometry
 * tolerances through layers, bridges, raft, retraction and waste tower, and the list ends with
 * SliceThickness and NozzleDiameter.
 */
namespace PrintProfiles2
{
	/// <summary>
	/// Builds the two slicing presets as object initializers on
	/// Melvidor.Configuration.Configuration. The class holds no state, and both factory methods are
	/// static. The two presets repeat the same property list by hand. Only IV_InfillIncrement
	/// differs between them, so any other value changed in one method must be changed in the other,
	/// or the presets will drift apart beyond their one intended difference.
	/// </summary>
	public partial class PrintProfileFactory
	{
		/// <summary>
		/// Returns the preset with IV_InfillIncrement = 1.0f. No argument or outside state affects
		/// the result, because every value is fixed when the code is compiled. The folded
		/// expressions work out as follows: InfillMinimalSegmentLength 50f / 1000f = 0.05,
		/// InfillMinimalSnakeLength 0.2, SimplifyPolygonModel 0.009375, SimplifyPolygonSupport
		/// 0.09375, SL_InnerContourOffset 0.22f * 2 = 0.44, SeamAvoidOverhangsShift 0.085, and
		/// waste tower size 20 * 2f by 8 * 2f = 40 by 16. SS_Flood is 80 / 100f = 0.8; the float
		/// divisor matters, since 80 / 100 in integers would give 0.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateDefaultConfiguration5()
		{
			// Every call builds a new instance, so a caller may change the returned object without
			// affecting later calls or the other preset. The parameterless constructor runs first,
			// and the initializer then assigns the listed properties in the order written. Any
			// property of Configuration not named here keeps whatever value the constructor
			// leaves. SS_ContourOffsetOverhang is written as a double literal with no f suffix.
			// Its value 0.4399999976158142 is the float 0.44f widened to double, the same 0.44
			// used by SL_InnerContourOffset and FL_InnerContourOffset.
			return new Melvidor.Configuration.Configuration()
			{
				#region Hidden Parameters

				// Minimalna długość pojedynczego segmentu drukowania obrysu wypełnienia
				//  - najepiej żeby pojedynczy wygenerowany segment nie był istotnie krótszy od odległości dysz
				InfillMinimalSegmentLength = 50f / 1000f,

				InfillMinimalSnakeLength = 200f / 1000f,

				// Wielkość przeliczenia modelu względem błędów geometrycznych
				SimplifyPolygonModel = 9.375f / 1000f,
				SimplifyPolygonSupport = 93.75f / 1000f,

				#endregion

				#region Melvidor Basic

				// Minimalny czas druku obrysu wypełnienia, w sekundach
				LayerMinTimeInfillSlow = 10,

				// Minimalny czas druku obwódki w sekundach
				PolygonMinTimeContourSlow = 3f,

				// Maksymalne zwolnienie dla obwódki
				PolygonContourSlowRatio = 0.8f,

				//Minimalna obcięta prędkość
				MinSpeedLimit = 1200,

				ShiftToGenerateTop = 0.3f,
				ShiftToGenerateBottom = 0.08f,
				ShiftToGenerateBottomDef = 0.3f,

				// Avoid holes
				AvoidHoles = 0.0f,
				AvoidHolesOffset = 0.4f,

				// Linear Advance (K-Factor) for Model
				LinearAdvanceKFactorModel = 0,

				// Linear Advance (K-Factor) for Support
				LinearAdvanceKFactorSupport = 0,

				// MinContour Segment Lenght
				MinContoursSegmentLength = 0.3f,
				MinContoursSegmentFeedRatio = 1.05f,

				// Auto scaling
				ModelAutoScaleFactorX = 100.0f,
				ModelAutoScaleFactorY = 100.0f,
				ModelAutoScaleFactorZ = 100.0f,

				// Ztemperatury ekstrudera
				TempExtruder = 250,
				SupportTempExtruder = 0,

				// Temperatura stołu materiału
				TempBed = 80,

				//czas generowania poziomu automatu
				AutofanMinTime = 15.0f, // Minimalny czas druku warstwy w sekundach przy którym generowany jest poziom automatu
				AutofanMinTimeSpeed = 50, // Poziom automatu wykorzystywany przy czasie warstwy nie krótszym niż AutofanMinTime
				AutofanMaxTime = 20.0f, // Minimalny czas druku warstwy w sekundach powyżej którego nie jest wymagane zwiększenie poziomu automatu
				AutofanMaxTimeSpeed = 20, // Poziom automatu wykorzystywany przy czasie warstwy dłuższym niż AutofanMaxTime
				AutofanFixedEnabled = false,
				AutofanFixedSpeed = 20,

				// Filtration
				FiltrationFanSpeed = 0,

				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 100,
				VB_FanSpeed = 100,
				FL_FanSpeed = 100,
				SG_SS_FanSpeed = 100,
				BR_FanSpeed = 100,
				Raft_FanSpeed = 0,

				#endregion

				#region Solid Landscapes

				// Solid landscape - obrys boczny
				SL_ContourQuantity = 3,
				SL_PrintContoursFromOutside = true,

				SL_ContourFeed = 0.0558f,
				SL_ContourSpeed = 1500,
				SL_ContourOffset = 0.22f,

				ShrinkageCompensation = 0.22f,

				SL_InnerContourFeed = 0.0538f,
				SL_InnerContourSpeed = 1800,
				SL_InnerContourOffset = 0.22f * 2,

				SL_OverhangingContourShift = 0.22f,
				SL_OverhangingContoursFeedRatio = 1.37f,

				SL_BottomContourShift = 0.88f,
				SL_BottomContourFeedRatio = 1.26f,


				NozzleOffsetHole = 0.25f,
				#endregion

				#region Vase Drawing Body

				VDB_InfillFeed = 0.0693f,
				VDB_InfillSpeed = 4800,

				VDB_InfillIncrement = 0.53f,
				VDB_InfillOffset = 0.2f,
				VDB_InfillRotate = 45,

				VDB_InfillConnectors = true,

				VDB_PrintContour = true,

				VDB_ContourFeed = 0.0693f,
				VDB_ContourSpeed = 3600,

				VDB_ContourOffset = 0.31f,

				VDB_Enlarge = 2f,
				#endregion


				#region Vase Drawing Top

				VDT_InfillFeed = 0.0693f,
				VDT_InfillSpeed = 3600,

				VDT_InfillIncrement = 0.8f,
				VDT_InfillOffset = 0.2f,
				VDT_InfillRotate = 45,

				VDT_InfillConnectors = true,

				#endregion

				#region Vase Drawing Top and Bottom

				VT_InfillFeed = 0.0493f,
				VT_InfillSpeed = 3300,

				VT_InfillIncrement = 0.4f,
				VT_InfillOffset = 0.092f,
				VT_InfillRotate = 45,

				VT_InfillConnectors = true,

				VT_Enlarge = 2f,
				VT_Quantity = 4,
				VT_SurfaceQuantity = 2,

				VT_InfillSmallMinWidth = 0.099f,
				VT_InfillSmallMinLength = 1.0f,
				#endregion

				#region Vase Drawing Bottom

				VB_InfillFeed = 0.0643f,
				VB_InfillSpeed = 2400,

				VB_InfillIncrement = 0.63f,
				VB_InfillOffset = 0f,
				VB_InfillRotate = 75,

				VB_InfillConnectors = true,

				VB_Enlarge = 2f,
				VB_Quantity = 3,
				VB_SurfaceQuantity = 1,
				#endregion

				#region Vase Drawing Small

				VS_Enable = true,

				VS_MinSmallWidth = 0.099f,
				VS_MinSmallFeed = 0.025f,

				VS_MaxSmallWidth = 0.88f,
				VS_MaxSmallFeed = 0.1017f,

				VS_MinOneLineWidth = 0.3f,
				VS_MinSnakeLength = 0.6f,

				// Cieńkie linie tworzone przez strategię OLD
				VS_Old_Increment = 0.4f,
				VS_Old_Offset = 0.18f,
				VS_Old_MinSegmentLength = 0.2f,
				VS_Old_Feed = 0.0462f,

				// Vase Drawing Bottom Small
				VBS_MinSmallWidth = 0.099f,
				VBS_MinSmallFeed = 0.04f,
				VBS_MaxSmallWidth = 0.88f,
				VBS_MaxSmallFeed = 0.0868f,

				// Vase Drawing Top Small
				VTS_MinSmallWidth = 0.099f,
				VTS_MinSmallFeed = 0.008f,
				VTS_MaxSmallWidth = 0.88f,
				VTS_MaxSmallFeed = 0.1217f,
				#endregion

				#region Infill Vertical

				IV_InfillFeed = 0.0718f,
				IV_InfillSpeed = 5400,
				IV_InfillIncrement = 1.0f,
				IV_InfillOffset = 0.2f,
				IV_InfillRotate = 45,
				IV_InfillConnectors = true,

				IV_InfillStartAdd = 0f,
				IV_InfillEndAdd = 0f,

				#endregion

				#region First Layer

				EnableFirstLayer = true,

				FL_ContourFeed = 0.0728f,
				FL_ContourSpeed = 2400,

				FL_InnerContourOffset = 0.44f,

				FL_InfillFeed = 0.0603f,
				FL_InfillSpeed = 2700,
				FL_InfillIncrement = 0.57f,
				FL_InfillOffset = 0.0f,

				FL_SecondLayerLower = 0.075f,

				FL_SupportFeed = 0.0743f,
				FL_InfillIncrementSupportRatio = 1.5f,
				FL_ModelSpace = 0.16f,

				EnableFirstLayerNoRaft = true,

				FLNR_ContourFeed = 0.0582f,
				FLNR_ContourSpeed = 2400,
				FLNR_InnerContourOffset = 0.44f,

				FLNR_InfillFeed = 0.0483f,
				FLNR_InfillSpeed = 2700,
				FLNR_InfillIncrement = 0.57f,
				FLNR_InfillOffset = 0.2f,

				FLNR_SupportFeed = 0.0446f,

				#endregion

				#region Solid Bridges

				SB_Feed = 0.0419f,
				SB_Speed = 6000,
				SB_InfillIncrement = 3.5f,
				SB_InfillOffset = 0.5f,
				SB_InfillRotate = 165,
				SB_PyramidArea = 20,
				SB_PyramidAngle = 60,
				SB_HorizontalSpace = 0.6f,
				SB_HorizontalSpaceOverhang = 0.24f,
				SB_VerticalSpaceTop = 1,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 45.0f,
				SB_MinWidth = 0.8f,
				SB_MinArea = 1f,
				SB_MaxUnsupportedOverhangShift = 0.59f,

				// Solid grid
				SG_InfillFeed = 0.0718f,
				SG_InfillSpeed = 6000,
				SG_InfillIncrement = 0.768f,
				SG_InfillOffset = 0.2f,
				SG_InfillRotate = 75,
				SG_EatSupportBase = 0.2f,
				SG_Quantity = 1,


				SS_InfillFeed = 0.0479f,
				SS_InfillSpeed = 3300,

				SS_InfillIncrement = 0.4f,
				SS_InfillOffset = 0f,
				SS_InfillRotate = 30,

				SS_PrintContour = true,

				SS_ContourFeed = 0.0479f,
				SS_ContourSpeed = 3300,
				SS_ContourOffset = 0.2f,
				SS_ContourQuantity = 1,
				SS_ContourOffsetOverhang = 0.4399999976158142,

				SS_Enlarge = 2f,
				SS_Flood = 80 / 100f,

				SS_Quantity = 2,
				SS_SmallMinFeed = 0.01f,
				SS_SmallMaxFeed = 0.0479f,

				SS_SmallMinWidth = 0.149f,
				SS_SmallMaxWidth = 0.4f,


				//obsługa supportów
				SS_EatSupportBase = 0.2f,
				SS_EatSupportGrid = 0.2f,

				SS_AntiWarpingRing_Enable = false,

				// Solid bridges thick - grube mosty
				SBT_Enabled = false,

				// Bridge
				EnableBridge = true,

				BR_MaxLength = 31f,

				BR_InfillFeed = 0.0538f,
				BR_InfillSpeed = 900,
				BR_InfillIncrement = 0.39f,
				BR_Offset = 0.248f,
				BR_Enlarge = 0.3968f,

				BR_BridgeContourFeedRatio = 1f,
				BR_BridgeContourSpeed = 1500,

				BR_BridgeSmallFeedRatio = 1f,
				BR_BridgeSmallSpeed = 3600,

				#endregion

				#region Raft

				EnableRaft = true,

				RaftBaseDoubleContour = true,

				// Fundament
				RB_Feed = 0.3f,
				RB_Speed = 1200,
				RB_Increment = 4,
				RB_Offsets = 1.3f,
				RB_InfillRotate = 0,

				RB_RG_Enlarge = 5,
				RB_Height = 0.25f,

				RB_CleaningLineLength = 60,

				RB_RaftDefaultHeight = 0.2f,

				// 2 verification lines
				R2_Feed = 0.07f,
				R2_Speed = 6000,
				R2_Quantity = 1,

				// Grid
				RG_Feed = 0.05f,
				RG_Speed = 5400,
				RG_Increment = 1f,
				RG_InfillRotate = 90,
				RG_Quantity = 1,

				// Surface
				RS_Feed = 0.033f,
				RS_Speed = 6000,
				RS_Increment = 0.4f,
				RS_InfillRotate = 10,
				RS_Enlarge = 5,

				RS_Quantity = 2,

				// Last Grid Layer
				BRM_Feed = 0.05f,
				BRM_Speed = 4800,
				BRM_Increment = 0.4f,
				BRM_Offset = 0.25f,
				BRM_Quantity = 2,

				#endregion

				#region Retraction

				R_IdleMoveSpeed = 12000,

				R_MinLength = 2,

				R_ForceRetractionOnLayerChange = true,

				// Materials
				R_Back = 0.8f,
				R_BackSpeed = 4800,
				R_Forward = 0.81f,
				R_ForwardSpeed = 4800,

				// Supports
				R_BackSupport = 0,
				R_BackSupportSpeed = 0,
				R_ForwardSupport = 0,
				R_ForwardSupportSpeed = 0,

				R_ForwardWasteTower = 0.81f,
				R_ForwardSupportWasteTower = 0,


				R_LongJump = 0,
				R_LongJumpAdd = 0,
				R_ForwardIdle = 0,

				R_LiftZEnable = true,
				R_LiftZMinLength = 5,
				R_LiftZHeight = 0.2f,

				R_JumpLiftZ = 0f,

				#endregion

				#region Extra Options

				SeamZigZag = 0.25f,

				ContourEntranceLength = 0.3f,
				ContourEntranceFeed = 0f,
				ContourExitLength = 0.3f,
				ContourExitFeed = 0f,

				CutContour = 0.28f,
				CutContourStart = 0.28f,

				CutContourSecond = 0.08f,
				CutContourSecondStart = 0.08f,

				CutContourSupport = 0.24f,
				CutContourSupportStart = 0.24f,

				SeamAvoidOverhangsShift = 85 / 1000f,
				CutInfillPushContoursEnabled = false,

				#endregion
				#region Enhanced Settings

				ES_ExtruderNrModel = 0,
				ES_ExtruderNrSupport = 0,

				ES_ExtruderNrRaftLastGrid = 0,
				ES_ExtruderNrRaftSurface = 0,
				ES_ExtruderNrRaft = 0,

				ES_CoolingTower = false,

				ES_WasteTowerSizeX = 20 * 2f,
				ES_WasteTowerSizeY = 8 * 2f,
				ES_WasteTowerCenterX = 275,
				ES_WasteTowerCenterY = 287,
				ES_WasteTowerOffset = 0.44f,

				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,

				ES_WasteTowerFeedModel = 0.0558f,
				ES_WasteTowerFeedSupport = 0.0558f,

				#endregion



				SliceThickness = 0.3f,

				NozzleDiameter = 0.4f,
			};
		}

		/// <summary>
		/// Returns a preset built the same way as CreateDefaultConfiguration5. It takes no
		/// arguments and reads no state, so repeated calls give equal values in separate objects.
		/// Its chosen difference is IV_InfillIncrement = 0f in the Infill Vertical region. The
		/// neighbouring IV_InfillFeed, IV_InfillSpeed, IV_InfillOffset and IV_InfillRotate keep the
		/// default preset's 0.0718f, 5400, 0.2f and 45.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateAlternateConfiguration5()
		{
			// This initializer also starts from a fresh object, so the returned instance shares no
			// reference with one from CreateDefaultConfiguration5, and editing either leaves the
			// other untouched. The list is a hand copy, so a property added to the default
			// initializer is not picked up here. Such a property keeps its constructor value in
			// this preset until it is added to this list as well.
			return new Melvidor.Configuration.Configuration()
			{
				#region Hidden Parameters

				// Minimalna długość pojedynczego segmentu drukowania obrysu wypełnienia
				//  - najepiej żeby pojedynczy wygenerowany segment nie był istotnie krótszy od odległości dysz
				InfillMinimalSegmentLength = 50f / 1000f,

				InfillMinimalSnakeLength = 200f / 1000f,

				// Wielkość przeliczenia modelu względem błędów geometrycznych
				SimplifyPolygonModel = 9.375f / 1000f,
				SimplifyPolygonSupport = 93.75f / 1000f,

				#endregion

				#region Melvidor Basic

				// Minimalny czas druku obrysu wypełnienia, w sekundach
				LayerMinTimeInfillSlow = 10,

				// Minimalny czas druku obwódki w sekundach
				PolygonMinTimeContourSlow = 3f,

				// Maksymalne zwolnienie dla obwódki
				PolygonContourSlowRatio = 0.8f,

				//Minimalna obcięta prędkość
				MinSpeedLimit = 1200,

				ShiftToGenerateTop = 0.3f,
				ShiftToGenerateBottom = 0.08f,
				ShiftToGenerateBottomDef = 0.3f,

				// Avoid holes
				AvoidHoles = 0.0f,
				AvoidHolesOffset = 0.4f,

				// Linear Advance (K-Factor) for Model
				LinearAdvanceKFactorModel = 0,

				// Linear Advance (K-Factor) for Support
				LinearAdvanceKFactorSupport = 0,

				// MinContour Segment Lenght
				MinContoursSegmentLength = 0.3f,
				MinContoursSegmentFeedRatio = 1.05f,

				// Auto scaling
				ModelAutoScaleFactorX = 100.0f,
				ModelAutoScaleFactorY = 100.0f,
				ModelAutoScaleFactorZ = 100.0f,

				// Ztemperatury ekstrudera
				TempExtruder = 250,
				SupportTempExtruder = 0,

				// Temperatura stołu materiału
				TempBed = 80,

				//czas generowania poziomu automatu
				AutofanMinTime = 15.0f, // Minimalny czas druku warstwy w sekundach przy którym generowany jest poziom automatu
				AutofanMinTimeSpeed = 50, // Poziom automatu wykorzystywany przy czasie warstwy nie krótszym niż AutofanMinTime
				AutofanMaxTime = 20.0f, // Minimalny czas druku warstwy w sekundach powyżej którego nie jest wymagane zwiększenie poziomu automatu
				AutofanMaxTimeSpeed = 20, // Poziom automatu wykorzystywany przy czasie warstwy dłuższym niż AutofanMaxTime
				AutofanFixedEnabled = false,
				AutofanFixedSpeed = 20,

				// Filtration
				FiltrationFanSpeed = 0,

				VDB_FanSpeed = 0,
				VDT_FanSpeed = 100,
				VT_FanSpeed = 100,
				VB_FanSpeed = 100,
				FL_FanSpeed = 100,
				SG_SS_FanSpeed = 100,
				BR_FanSpeed = 100,
				Raft_FanSpeed = 0,

				#endregion

				#region Solid Landscapes

				// Solid landscape - obrys boczny
				SL_ContourQuantity = 3,
				SL_PrintContoursFromOutside = true,

				SL_ContourFeed = 0.0558f,
				SL_ContourSpeed = 1500,
				SL_ContourOffset = 0.22f,

				ShrinkageCompensation = 0.22f,

				SL_InnerContourFeed = 0.0538f,
				SL_InnerContourSpeed = 1800,
				SL_InnerContourOffset = 0.22f * 2,

				SL_OverhangingContourShift = 0.22f,
				SL_OverhangingContoursFeedRatio = 1.37f,

				SL_BottomContourShift = 0.88f,
				SL_BottomContourFeedRatio = 1.26f,


				NozzleOffsetHole = 0.25f,
				#endregion

				#region Vase Drawing Body

				VDB_InfillFeed = 0.0693f,
				VDB_InfillSpeed = 4800,

				VDB_InfillIncrement = 0.53f,
				VDB_InfillOffset = 0.2f,
				VDB_InfillRotate = 45,

				VDB_InfillConnectors = true,

				VDB_PrintContour = true,

				VDB_ContourFeed = 0.0693f,
				VDB_ContourSpeed = 3600,

				VDB_ContourOffset = 0.31f,

				VDB_Enlarge = 2f,
				#endregion


				#region Vase Drawing Top

				VDT_InfillFeed = 0.0693f,
				VDT_InfillSpeed = 3600,

				VDT_InfillIncrement = 0.8f,
				VDT_InfillOffset = 0.2f,
				VDT_InfillRotate = 45,

				VDT_InfillConnectors = true,

				#endregion

				#region Vase Drawing Top and Bottom

				VT_InfillFeed = 0.0493f,
				VT_InfillSpeed = 3300,

				VT_InfillIncrement = 0.4f,
				VT_InfillOffset = 0.092f,
				VT_InfillRotate = 45,

				VT_InfillConnectors = true,

				VT_Enlarge = 2f,
				VT_Quantity = 4,
				VT_SurfaceQuantity = 2,

				VT_InfillSmallMinWidth = 0.099f,
				VT_InfillSmallMinLength = 1.0f,
				#endregion

				#region Vase Drawing Bottom

				VB_InfillFeed = 0.0643f,
				VB_InfillSpeed = 2400,

				VB_InfillIncrement = 0.63f,
				VB_InfillOffset = 0f,
				VB_InfillRotate = 75,

				VB_InfillConnectors = true,

				VB_Enlarge = 2f,
				VB_Quantity = 3,
				VB_SurfaceQuantity = 1,
				#endregion

				#region Vase Drawing Small

				VS_Enable = true,

				VS_MinSmallWidth = 0.099f,
				VS_MinSmallFeed = 0.025f,

				VS_MaxSmallWidth = 0.88f,
				VS_MaxSmallFeed = 0.1017f,

				VS_MinOneLineWidth = 0.3f,
				VS_MinSnakeLength = 0.6f,

				// Cieńkie linie tworzone przez strategię OLD
				VS_Old_Increment = 0.4f,
				VS_Old_Offset = 0.18f,
				VS_Old_MinSegmentLength = 0.2f,
				VS_Old_Feed = 0.0462f,

				// Vase Drawing Bottom Small
				VBS_MinSmallWidth = 0.099f,
				VBS_MinSmallFeed = 0.04f,
				VBS_MaxSmallWidth = 0.88f,
				VBS_MaxSmallFeed = 0.0868f,

				// Vase Drawing Top Small
				VTS_MinSmallWidth = 0.099f,
				VTS_MinSmallFeed = 0.008f,
				VTS_MaxSmallWidth = 0.88f,
				VTS_MaxSmallFeed = 0.1217f,
				#endregion

				#region Infill Vertical

				IV_InfillFeed = 0.0718f,
				IV_InfillSpeed = 5400,
				IV_InfillIncrement = 0f,
				IV_InfillOffset = 0.2f,
				IV_InfillRotate = 45,
				IV_InfillConnectors = true,

				IV_InfillStartAdd = 0f,
				IV_InfillEndAdd = 0f,

				#endregion

				#region First Layer

				EnableFirstLayer = true,

				FL_ContourFeed = 0.0728f,
				FL_ContourSpeed = 2400,

				FL_InnerContourOffset = 0.44f,

				FL_InfillFeed = 0.0603f,
				FL_InfillSpeed = 2700,
				FL_InfillIncrement = 0.57f,
				FL_InfillOffset = 0.0f,

				FL_SecondLayerLower = 0.075f,

				FL_SupportFeed = 0.0743f,
				FL_InfillIncrementSupportRatio = 1.5f,
				FL_ModelSpace = 0.16f,

				EnableFirstLayerNoRaft = true,

				FLNR_ContourFeed = 0.0582f,
				FLNR_ContourSpeed = 2400,
				FLNR_InnerContourOffset = 0.44f,

				FLNR_InfillFeed = 0.0483f,
				FLNR_InfillSpeed = 2700,
				FLNR_InfillIncrement = 0.57f,
				FLNR_InfillOffset = 0.2f,

				FLNR_SupportFeed = 0.0446f,

				#endregion

				#region Solid Bridges

				SB_Feed = 0.0419f,
				SB_Speed = 6000,
				SB_InfillIncrement = 3.5f,
				SB_InfillOffset = 0.5f,
				SB_InfillRotate = 165,
				SB_PyramidArea = 20,
				SB_PyramidAngle = 60,
				SB_HorizontalSpace = 0.6f,
				SB_HorizontalSpaceOverhang = 0.24f,
				SB_VerticalSpaceTop = 1,
				SB_VerticalSpaceBottom = 0,
				SB_DefaultAngle = 45.0f,
				SB_MinWidth = 0.8f,
				SB_MinArea = 1f,
				SB_MaxUnsupportedOverhangShift = 0.59f,

				// Solid grid
				SG_InfillFeed = 0.0718f,
				SG_InfillSpeed = 6000,
				SG_InfillIncrement = 0.768f,
				SG_InfillOffset = 0.2f,
				SG_InfillRotate = 75,
				SG_EatSupportBase = 0.2f,
				SG_Quantity = 1,


				SS_InfillFeed = 0.0479f,
				SS_InfillSpeed = 3300,

				SS_InfillIncrement = 0.4f,
				SS_InfillOffset = 0f,
				SS_InfillRotate = 30,

				SS_PrintContour = true,

				SS_ContourFeed = 0.0479f,
				SS_ContourSpeed = 3300,
				SS_ContourOffset = 0.2f,
				SS_ContourQuantity = 1,
				SS_ContourOffsetOverhang = 0.4399999976158142,

				SS_Enlarge = 2f,
				SS_Flood = 80 / 100f,

				SS_Quantity = 2,
				SS_SmallMinFeed = 0.01f,
				SS_SmallMaxFeed = 0.0479f,

				SS_SmallMinWidth = 0.149f,
				SS_SmallMaxWidth = 0.4f,


				//obsługa supportów
				SS_EatSupportBase = 0.2f,
				SS_EatSupportGrid = 0.2f,

				SS_AntiWarpingRing_Enable = false,

				// Solid bridges thick - grube mosty
				SBT_Enabled = false,

				// Bridge
				EnableBridge = true,

				BR_MaxLength = 31f,

				BR_InfillFeed = 0.0538f,
				BR_InfillSpeed = 900,
				BR_InfillIncrement = 0.39f,
				BR_Offset = 0.248f,
				BR_Enlarge = 0.3968f,

				BR_BridgeContourFeedRatio = 1f,
				BR_BridgeContourSpeed = 1500,

				BR_BridgeSmallFeedRatio = 1f,
				BR_BridgeSmallSpeed = 3600,

				#endregion

				#region Raft

				EnableRaft = true,

				RaftBaseDoubleContour = true,

				// Fundament
				RB_Feed = 0.3f,
				RB_Speed = 1200,
				RB_Increment = 4,
				RB_Offsets = 1.3f,
				RB_InfillRotate = 0,

				RB_RG_Enlarge = 5,
				RB_Height = 0.25f,

				RB_CleaningLineLength = 60,

				RB_RaftDefaultHeight = 0.2f,

				// 2 verification lines
				R2_Feed = 0.07f,
				R2_Speed = 6000,
				R2_Quantity = 1,

				// Grid
				RG_Feed = 0.05f,
				RG_Speed = 5400,
				RG_Increment = 1f,
				RG_InfillRotate = 90,
				RG_Quantity = 1,

				// Surface
				RS_Feed = 0.033f,
				RS_Speed = 6000,
				RS_Increment = 0.4f,
				RS_InfillRotate = 10,
				RS_Enlarge = 5,

				RS_Quantity = 2,

				// Last Grid Layer
				BRM_Feed = 0.05f,
				BRM_Speed = 4800,
				BRM_Increment = 0.4f,
				BRM_Offset = 0.25f,
				BRM_Quantity = 2,

				#endregion

				#region Retraction

				R_IdleMoveSpeed = 12000,

				R_MinLength = 2,

				R_ForceRetractionOnLayerChange = true,

				// Materials
				R_Back = 0.8f,
				R_BackSpeed = 4800,
				R_Forward = 0.81f,
				R_ForwardSpeed = 4800,

				// Supports
				R_BackSupport = 0,
				R_BackSupportSpeed = 0,
				R_ForwardSupport = 0,
				R_ForwardSupportSpeed = 0,

				R_ForwardWasteTower = 0.81f,
				R_ForwardSupportWasteTower = 0,


				R_LongJump = 0,
				R_LongJumpAdd = 0,
				R_ForwardIdle = 0,

				R_LiftZEnable = true,
				R_LiftZMinLength = 5,
				R_LiftZHeight = 0.2f,

				R_JumpLiftZ = 0f,

				#endregion

				#region Extra Options

				SeamZigZag = 0.25f,

				ContourEntranceLength = 0.3f,
				ContourEntranceFeed = 0f,
				ContourExitLength = 0.3f,
				ContourExitFeed = 0f,

				CutContour = 0.28f,
				CutContourStart = 0.28f,

				CutContourSecond = 0.08f,
				CutContourSecondStart = 0.08f,

				CutContourSupport = 0.24f,
				CutContourSupportStart = 0.24f,

				SeamAvoidOverhangsShift = 85 / 1000f,
				CutInfillPushContoursEnabled = false,

				#endregion
				#region Enhanced Settings

				ES_ExtruderNrModel = 0,
				ES_ExtruderNrSupport = 0,

				ES_ExtruderNrRaftLastGrid = 0,
				ES_ExtruderNrRaftSurface = 0,
				ES_ExtruderNrRaft = 0,

				ES_CoolingTower = false,

				ES_WasteTowerSizeX = 20 * 2f,
				ES_WasteTowerSizeY = 8 * 2f,
				ES_WasteTowerCenterX = 275,
				ES_WasteTowerCenterY = 287,
				ES_WasteTowerOffset = 0.44f,

				ES_WasteTowerSpeedModel = 2000,
				ES_WasteTowerSpeedSupport = 2000,

				ES_WasteTowerFeedModel = 0.0558f,
				ES_WasteTowerFeedSupport = 0.0558f,

				#endregion



				SliceThickness = 0.3f,

				NozzleDiameter = 0.4f,
			};
		}

	}

}
