/*
 * Builds two fixed print profiles as Melvidor.Configuration.Configuration objects, each from its
 * own static factory method on the partial ProfileFactory class. Neither method takes input or
 * reads or writes shared state, so they can be called in any order and any number of times. Each
 * call constructs a new Configuration through an object initializer that assigns literal values to
 * a long list of settings: temperatures, fans, contours, several infill kinds, supports, bridges,
 * raft layers, retraction, seams and extruder changes. The two profiles carry identical literals
 * apart from IV_InfillIncrement, which is 1 in CreateDefaultProfile26 and 0 in
 * CreateVariantProfile5.
 */
namespace PrintProfiles5
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a newly constructed Configuration on every call. A caller may therefore change
        /// the returned object without altering what later calls produce or what
        /// CreateVariantProfile5 returns. The method has no parameters and no branches. Its result
        /// depends only on the literals below and on whatever the Configuration constructor sets
        /// before the initializer runs.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile26()
        {
            // The initializer runs after the constructor, so each listed member ends with the
            // literal shown, and any Configuration member not listed keeps its post-construction
            // value. The fan speeds are documented as 0-100, and the values used here (0, 40 and
            // 100) all fall in that range. In each min/max width pair the minimum stays below the
            // maximum: VS_MinSmallWidth is 0.099 against VS_MaxSmallWidth 0.88, and
            // SS_SmallMinWidth is 0.149 against SS_SmallMaxWidth 0.50. ModelAutoScaleFactorX, Y
            // and Z are all 100, so the three axes get the same factor.
            return new Melvidor.Configuration.Configuration()
            {

                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.0062f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 8,

                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 600,

                ShiftToGenerateTop = 0.30f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.30f,

                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,

                MinContoursSegmentLength = 0.30f,
                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                TempExtruder = 260,
                SupportTempExtruder = 0,
                TempBed = 80,

                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 30f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,

                /// <summary>
                /// 0-100
                /// </summary>
                FiltrationFanSpeed = 0f,
                /// <summary>
                /// 0-100
                /// </summary>
                VDB_FanSpeed = 0,
                /// <summary>
                /// 0-100
                /// </summary>
                VDT_FanSpeed = 40,
                /// <summary>
                /// 0-100
                /// </summary>
                VT_FanSpeed = 0,
                /// <summary>
                /// 0-100
                /// </summary>
                VB_FanSpeed = 100,
                /// <summary>
                /// 0-100
                /// </summary>
                FL_FanSpeed = 100,
                /// <summary>
                /// 0-100
                /// </summary>
                SG_SS_FanSpeed = 100,
                /// <summary>
                /// 0-100
                /// </summary>
                BR_FanSpeed = 100,
                /// <summary>
                /// 0-100
                /// </summary>
                Raft_FanSpeed = 0,


                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,


                SL_ContourFeed = 0.034f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                //Корекция усадки модели
                //Компенсация усадки была перемещена в Мaterial
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0334f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.30f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.30f,

                NozzleOffsetHole = 0.25f,

                VDB_InfillFeed = 0.0473f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.58f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0473f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.25f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0513f,
                VDT_InfillSpeed = 1800,
                VDT_InfillIncrement = 0.64f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0255f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.07f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0397f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.58f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                /// <summary>
                /// Enables the variable density infill procedure for the model
                /// </summary>
                VS_Enable = true,
                /// <summary>
                /// Minimal width of gap to cover with a denser infill
                /// </summary>
                VS_MinSmallWidth = 0.099f,
                /// <summary>
                /// Feedrate of the density to fill gaps greater than VS_MinSmallWidth
                /// </summary>
                VS_MinSmallFeed = 0.010f,
                /// <summary>
                /// Maximal width of gap to cover with a variable feedrate
                /// </summary>
                VS_MaxSmallWidth = 0.88f,
                /// <summary>
                /// Feedrate of the density to fill gaps greater than VS_MaxSmallWidth
                /// </summary>
                VS_MaxSmallFeed = 0.043f,
                /// <summary>
                /// Minimal width a segment to print so it can be dense and one-lined
                /// </summary>
                VS_MinOneLineWidth = 0.30f,
                /// <summary>
                /// Keeps printhead crawling if snake can be longer than VS_MinSnakeLength;
                /// </summary>
                VS_MinSnakeLength = 0.40f,

                VS_Old_Increment = 0.40f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0195f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.04f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0497f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.010f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0696f,

                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.20f,
                IV_InfillEndAdd = 0.20f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0447f,
                FL_ContourSpeed = 1200,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0397f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0397f,

                FL_InfillIncrementSupportRatio = 1.25f,

                //Высота (на которую оторвали стол) модели с учетом нижней границы
                FL_ModelSpace = 0.16f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0357f,
                FLNR_ContourSpeed = 1200,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0317f,
                FLNR_InfillSpeed = 1200,

                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0238f,

                // ИНФИЛ И ОПОРЫ
                SB_Feed = 0.0264f,

                SB_Speed = 3000,

                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 90.0f,

                //Опоры пирамиды
                //Площадь под основание опоры
                SB_PyramidArea = 0f,
                //Предельный угол наклона при котором печатаем пирамиды
                SB_PyramidAngle = 60f,

                //Расстояние между опорами
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.36f,
                //Угол под которым строим опоры по умолчанию
                SB_DefaultAngle = 30f,

                //Количество слоев между сеткой опор
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,

                //Минимальная ширина и площадь региона в котором печатаем опоры
                SB_MinWidth = 0.44f,
                SB_MinArea = 0.44f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SB_DivideSupportEveryXMillimeters = 0f, //Разделяем линейную непрерывную опору на несколько так чтобы в каждой было не более заданого размера milimeters
                SB_DivideSupportXYIncrement = 0f,
                SB_DivideSupportXYWidth = 0f, //дредназначенно для объединения изначально разреженых опор, оставляет гцелыми опоры только если имеется рандом более заданой ширины

                // СМЕЩЕНИЕ ДЛЯ МОДЕЛИ
                SB_ModelOffsetDistance = 10f,        //Растояние до модели, после которого, у опор отрезаются концы
                SB_ModelOffsetMinWidth = 0.60f,     //Минимальная ширина опоры, при отрезании концов

                SG_InfillFeed = 0.0453f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 0f,
                SG_EatSupportBase = 0.20f,
                SG_Quantity = 0,

                SS_InfillFeed = 0.0397f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.5f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 0f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0397f,
                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 0.8f,
                SS_Flood = 0,
                SS_Quantity = 3,

                //Дополнительные линии для печати опор
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0397f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.50f,

                SS_EatSupportBase = 0.40f,
                SS_EatSupportGrid = 0.40f,

                SS_AntiWarpingRing_Enable = false,//Enable/Disable printing AntiWarping ring around suppory grid

                SBT_Enabled = false,
                SBT_InfillSpeed = 2100,
                SBT_InfillRotate = 45f,
                SBT_Flood = 1,

                EnableBridge = true,

                BR_MaxLength = 30.00f,

                //Пропуск слоёв над мостом
                BR_InfillFeed = 0.043f,

                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.38f,
                BR_Offset = 0.28f,
                BR_Enlarge = 0.448f,
                BR_BridgeContourFeedRatio = 1.4f,

                BR_BridgeContourSpeed = 900,
                BR_BridgeSmallFeedRatio = 1.0f,

                BR_BridgeSmallSpeed = 1200,

                EnableRaft = true,

                //Внешний контур основания плота будет в 2 раза толще и удваивает внешний контур.
                RaftBaseDoubleContour = true,

                //Рафт
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.22f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_Feed = 0.037f,
                RS_Speed = 3000,
                RS_Increment = 0.45f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.45f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,

                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.81f,
                R_ForwardSpeed = 3600,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 0.81f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0.0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 1.00f,


                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.30f,
                ContourEntranceFeed = 0.034f,

                ContourExitLength = 0.30f,
                ContourExitFeed = 0.034f,

                CutContour = 0.24f,
                CutContourStart = 0.24f,

                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,

                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,

                /// <summary>
                /// Печатает свежей пластикой все заполнение вдоль контура. Печатает дополнительно с краю модели
                /// </summary>
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 0f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 0f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 0f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 0f,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_CoolingTower = false, //Печатать ли охлаждающую башню

                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 120,
                ES_WasteTowerCenterY = 278,
                ES_WasteTowerOffset = 0.48f,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.034f,
                ES_WasteTowerFeedSupport = 0.034f,

                ES_SupportOffsetZ = 0.0,

                SliceThickness = 0.2f,

                NozzleDiameter = 0.4f,
            };
        }

        /// <summary>
        /// Returns a new Configuration whose assignments match CreateDefaultProfile26 line for line
        /// except IV_InfillIncrement, which is 0 here instead of 1. The two methods hold separate
        /// copies of every literal. A change meant for both profiles must be made in both
        /// initializers, because editing one leaves the other as it was.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateVariantProfile5()
            {
                // As in CreateDefaultProfile26, members left out of this initializer keep their
                // post-construction values, and each call yields a separate object. Some values
                // repeat across groups: SliceThickness and RB_RaftDefaultHeight are both 0.2, and
                // R_Forward at 0.81 sits 0.01 above R_Back at 0.8. The retraction and purge
                // amounts for extruder changes are all 0, while their speeds are 480. These are
                // separate members, so changing one does not move the others.
                return new Melvidor.Configuration.Configuration()
                {

                    InfillMinimalSegmentLength = 0.05f,
                    InfillMinimalSnakeLength = 0.2f,

                    SimplifyPolygonModel = 0.0062f,
                    SimplifyPolygonSupport = 0.0625f,

                    LayerMinTimeInfillSlow = 8,

                    PolygonMinTimeContourSlow = 3f,
                    PolygonContourSlowRatio = 0.75f,

                    MinSpeedLimit = 600,

                    ShiftToGenerateTop = 0.30f,
                    ShiftToGenerateBottom = 0.08f,
                    ShiftToGenerateBottomDef = 0.30f,

                    AvoidHoles = 0,
                    AvoidHolesOffset = 0.4f,

                    LinearAdvanceKFactorModel = 0.0f,
                    LinearAdvanceKFactorSupport = 0.0f,

                    MinContoursSegmentLength = 0.30f,
                    MinContoursSegmentFeedRatio = 1f,

                    ModelAutoScaleFactorX = 100f,
                    ModelAutoScaleFactorY = 100f,
                    ModelAutoScaleFactorZ = 100f,

                    TempExtruder = 260,
                    SupportTempExtruder = 0,
                    TempBed = 80,

                    AutofanMinTime = 10f,
                    AutofanMinTimeSpeed = 100,
                    AutofanMaxTime = 30f,
                    AutofanMaxTimeSpeed = 0,
                    AutofanFixedEnabled = false,
                    AutofanFixedSpeed = 0,

                    /// <summary>
                    /// 0-100
                    /// </summary>
                    FiltrationFanSpeed = 0f,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    VDB_FanSpeed = 0,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    VDT_FanSpeed = 40,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    VT_FanSpeed = 0,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    VB_FanSpeed = 100,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    FL_FanSpeed = 100,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    SG_SS_FanSpeed = 100,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    BR_FanSpeed = 100,
                    /// <summary>
                    /// 0-100
                    /// </summary>
                    Raft_FanSpeed = 0,


                    SL_ContourQuantity = 3,
                    SL_PrintContoursFromOutside = true,


                    SL_ContourFeed = 0.034f,
                    SL_ContourSpeed = 1200,
                    SL_ContourOffset = 0.22f,
                    //Корекция усадки модели
                    //Компенсация усадки была перемещена в Мaterial
                    ShrinkageCompensation = 0.22f,

                    SL_InnerContourFeed = 0.0334f,
                    SL_InnerContourSpeed = 1200,
                    SL_InnerContourOffset = 0.44f,

                    SL_OverhangingContourShift = 0.22f,
                    SL_OverhangingContoursFeedRatio = 1.30f,

                    SL_BottomContourShift = 0.88f,
                    SL_BottomContourFeedRatio = 1.30f,

                    NozzleOffsetHole = 0.25f,

                    VDB_InfillFeed = 0.0473f,
                    VDB_InfillSpeed = 2400,
                    VDB_InfillIncrement = 0.58f,
                    VDB_InfillOffset = 0.25f,
                    VDB_InfillRotate = 45f,
                    VDB_InfillConnectors = true,
                    VDB_PrintContour = true,
                    VDB_ContourFeed = 0.0473f,
                    VDB_ContourSpeed = 2400,
                    VDB_ContourOffset = 0.25f,

                    VDB_Enlarge = 2f,

                    VDT_InfillFeed = 0.0513f,
                    VDT_InfillSpeed = 1800,
                    VDT_InfillIncrement = 0.64f,
                    VDT_InfillOffset = 0.2f,
                    VDT_InfillRotate = 45f,
                    VDT_InfillConnectors = true,

                    VT_InfillFeed = 0.0255f,
                    VT_InfillSpeed = 2000,
                    VT_InfillIncrement = 0.3571f,
                    VT_InfillOffset = 0.07f,
                    VT_InfillRotate = 45f,
                    VT_InfillConnectors = true,

                    VT_Enlarge = 2f,
                    VT_Quantity = 7,
                    VT_SurfaceQuantity = 4,
                    VT_InfillSmallMinWidth = 0.099f,
                    VT_InfillSmallMinLength = 1f,

                    VB_InfillFeed = 0.0397f,
                    VB_InfillSpeed = 1200,
                    VB_InfillIncrement = 0.58f,
                    VB_InfillOffset = 0f,
                    VB_InfillRotate = 75f,
                    VB_InfillConnectors = true,
                    VB_Enlarge = 2f,
                    VB_Quantity = 4,
                    VB_SurfaceQuantity = 1,

                    /// <summary>
                    /// Enables the variable density infill procedure for the model
                    /// </summary>
                    VS_Enable = true,
                    /// <summary>
                    /// Minimal width of gap to cover with a denser infill
                    /// </summary>
                    VS_MinSmallWidth = 0.099f,
                    /// <summary>
                    /// Feedrate of the density to fill gaps greater than VS_MinSmallWidth
                    /// </summary>
                    VS_MinSmallFeed = 0.010f,
                    /// <summary>
                    /// Maximal width of gap to cover with a variable feedrate
                    /// </summary>
                    VS_MaxSmallWidth = 0.88f,
                    /// <summary>
                    /// Feedrate of the density to fill gaps greater than VS_MaxSmallWidth
                    /// </summary>
                    VS_MaxSmallFeed = 0.043f,
                    /// <summary>
                    /// Minimal width a segment to print so it can be dense and one-lined
                    /// </summary>
                    VS_MinOneLineWidth = 0.30f,
                    /// <summary>
                    /// Keeps printhead crawling if snake can be longer than VS_MinSnakeLength;
                    /// </summary>
                    VS_MinSnakeLength = 0.40f,

                    VS_Old_Increment = 0.40f,
                    VS_Old_Offset = 0.18f,
                    VS_Old_MinSegmentLength = 0.2f,
                    VS_Old_Feed = 0.0195f,

                    VBS_MinSmallWidth = 0.099f,
                    VBS_MinSmallFeed = 0.04f,
                    VBS_MaxSmallWidth = 0.88f,
                    VBS_MaxSmallFeed = 0.0497f,

                    VTS_MinSmallWidth = 0.099f,
                    VTS_MinSmallFeed = 0.010f,
                    VTS_MaxSmallWidth = 0.88f,
                    VTS_MaxSmallFeed = 0.0696f,

                    IV_InfillFeed = 0.0497f,
                    IV_InfillSpeed = 4200,
                    IV_InfillIncrement = 0f,
                    IV_InfillOffset = 0.24f,
                    IV_InfillRotate = 45f,
                    IV_InfillConnectors = true,
                    IV_InfillStartAdd = 0.20f,
                    IV_InfillEndAdd = 0.20f,

                    EnableFirstLayer = true,

                    FL_ContourFeed = 0.0447f,
                    FL_ContourSpeed = 1200,
                    FL_InnerContourOffset = 0.44f,
                    FL_InfillFeed = 0.0397f,
                    FL_InfillSpeed = 1200,
                    FL_InfillIncrement = 0.5f,
                    FL_InfillOffset = 0f,
                    FL_SecondLayerLower = 0.05f,
                    FL_SupportFeed = 0.0397f,

                    FL_InfillIncrementSupportRatio = 1.25f,

                    //Высота (на которую оторвали стол) модели с учетом нижней границы
                    FL_ModelSpace = 0.16f,

                    EnableFirstLayerNoRaft = true,

                    FLNR_ContourFeed = 0.0357f,
                    FLNR_ContourSpeed = 1200,
                    FLNR_InnerContourOffset = 0.44f,
                    FLNR_InfillFeed = 0.0317f,
                    FLNR_InfillSpeed = 1200,

                    FLNR_InfillIncrement = 0.5f,
                    FLNR_InfillOffset = 0.2f,

                    FLNR_SupportFeed = 0.0238f,

                    // ИНФИЛ И ОПОРЫ
                    SB_Feed = 0.0264f,

                    SB_Speed = 3000,

                    SB_InfillIncrement = 3.0f,
                    SB_InfillOffset = 0.5f,
                    SB_InfillRotate = 90.0f,

                    //Опоры пирамиды
                    //Площадь под основание опоры
                    SB_PyramidArea = 0f,
                    //Предельный угол наклона при котором печатаем пирамиды
                    SB_PyramidAngle = 60f,

                    //Расстояние между опорами
                    SB_HorizontalSpace = 0.6f,
                    SB_HorizontalSpaceOverhang = 0.36f,
                    //Угол под которым строим опоры по умолчанию
                    SB_DefaultAngle = 30f,

                    //Количество слоев между сеткой опор
                    SB_VerticalSpaceTop = 1,
                    SB_VerticalSpaceBottom = 0,

                    //Минимальная ширина и площадь региона в котором печатаем опоры
                    SB_MinWidth = 0.44f,
                    SB_MinArea = 0.44f,
                    SB_MaxUnsupportedOverhangShift = 0.69f,

                    SB_DivideSupportEveryXMillimeters = 0f, //Разделяем линейную непрерывную опору на несколько так чтобы в каждой было не более заданого размера milimeters
                    SB_DivideSupportXYIncrement = 0f,
                    SB_DivideSupportXYWidth = 0f, //дредназначенно для объединения изначально разреженых опор, оставляет гцелыми опоры только если имеется рандом более заданой ширины

                    // СМЕЩЕНИЕ ДЛЯ МОДЕЛИ
                    SB_ModelOffsetDistance = 10f,        //Растояние до модели, после которого, у опор отрезаются концы
                    SB_ModelOffsetMinWidth = 0.60f,     //Минимальная ширина опоры, при отрезании концов

                    SG_InfillFeed = 0.0453f,
                    SG_InfillSpeed = 4800,
                    SG_InfillIncrement = 0.7056f,
                    SG_InfillOffset = 0.2f,
                    SG_InfillRotate = 0f,
                    SG_EatSupportBase = 0.20f,
                    SG_Quantity = 0,

                    SS_InfillFeed = 0.0397f,
                    SS_InfillSpeed = 2100,
                    SS_InfillIncrement = 0.5f,
                    SS_InfillOffset = 0,
                    SS_InfillRotate = 0f,

                    SS_PrintContour = true,
                    SS_ContourFeed = 0.0397f,
                    SS_ContourSpeed = 2100,

                    SS_ContourOffset = 0.2f,
                    SS_ContourQuantity = 1,
                    SS_Enlarge = 0.8f,
                    SS_Flood = 0,
                    SS_Quantity = 3,

                    //Дополнительные линии для печати опор
                    SS_SmallMinFeed = 0.01f,
                    SS_SmallMaxFeed = 0.0397f,
                    SS_SmallMinWidth = 0.149f,
                    SS_SmallMaxWidth = 0.50f,

                    SS_EatSupportBase = 0.40f,
                    SS_EatSupportGrid = 0.40f,

                    SS_AntiWarpingRing_Enable = false,//Enable/Disable printing AntiWarping ring around suppory grid

                    SBT_Enabled = false,
                    SBT_InfillSpeed = 2100,
                    SBT_InfillRotate = 45f,
                    SBT_Flood = 1,

                    EnableBridge = true,

                    BR_MaxLength = 30.00f,

                    //Пропуск слоёв над мостом
                    BR_InfillFeed = 0.043f,

                    BR_InfillSpeed = 1200,
                    BR_InfillIncrement = 0.38f,
                    BR_Offset = 0.28f,
                    BR_Enlarge = 0.448f,
                    BR_BridgeContourFeedRatio = 1.4f,

                    BR_BridgeContourSpeed = 900,
                    BR_BridgeSmallFeedRatio = 1.0f,

                    BR_BridgeSmallSpeed = 1200,

                    EnableRaft = true,

                    //Внешний контур основания плота будет в 2 раза толще и удваивает внешний контур.
                    RaftBaseDoubleContour = true,

                    //Рафт
                    RB_Feed = 0.3f,
                    RB_Speed = 600,
                    RB_Increment = 4f,
                    RB_Offsets = 1.3f,
                    RB_InfillRotate = 0f,
                    RB_RG_Enlarge = 9f,
                    RB_Height = 0.22f,
                    RB_CleaningLineLength = 60f,
                    RB_RaftDefaultHeight = 0.2f,

                    R2_Feed = 0.07f,
                    R2_Speed = 4200,
                    R2_Quantity = 1,

                    RG_Feed = 0.05f,
                    RG_Speed = 3600,
                    RG_Increment = 1f,
                    RG_InfillRotate = 90f,
                    RG_Quantity = 2,

                    RS_Feed = 0.037f,
                    RS_Speed = 3000,
                    RS_Increment = 0.45f,
                    RS_InfillRotate = 10f,
                    RS_Enlarge = 5f,
                    RS_Quantity = 3,

                    BRM_Feed = 0.05f,
                    BRM_Speed = 2100,
                    BRM_Increment = 0.45f,
                    BRM_Offset = 0.25f,
                    BRM_Quantity = 3,

                    R_IdleMoveSpeed = 7200,

                    R_MinLength = 2f,
                    R_ForceRetractionOnLayerChange = true,
                    R_Back = 0.8f,
                    R_BackSpeed = 3600,
                    R_Forward = 0.81f,
                    R_ForwardSpeed = 3600,
                    R_BackSupport = 0f,
                    R_BackSupportSpeed = 0,
                    R_ForwardSupport = 0f,
                    R_ForwardSupportSpeed = 0,
                    R_ForwardWasteTower = 0.81f,
                    R_ForwardSupportWasteTower = 0f,
                    R_LongJump = 0f,
                    R_LongJumpAdd = 0f,
                    R_ForwardIdle = 0.0f,

                    R_LiftZEnable = true,
                    R_LiftZMinLength = 2f,
                    R_LiftZHeight = 0.2f,

                    R_JumpLiftZ = 1.00f,


                    SeamZigZag = 0.25f,

                    ContourEntranceLength = 0.30f,
                    ContourEntranceFeed = 0.034f,

                    ContourExitLength = 0.30f,
                    ContourExitFeed = 0.034f,

                    CutContour = 0.24f,
                    CutContourStart = 0.24f,

                    CutContourSecond = 0.16f,
                    CutContourSecondStart = 0.16f,

                    CutContourSupport = 0.16f,
                    CutContourSupportStart = 0.16f,

                    SeamAvoidOverhangsShift = 0.085f,

                    /// <summary>
                    /// Печатает свежей пластикой все заполнение вдоль контура. Печатает дополнительно с краю модели
                    /// </summary>
                    CutInfillPushContoursEnabled = false,

                    ES_ExtruderNrModel = 0,
                    ES_ExtruderNrSupport = 0,
                    ES_ExtruderNrRaftLastGrid = 0,
                    ES_ExtruderNrRaftSurface = 0,
                    ES_ExtruderNrRaft = 0,

                    ES_RetractionBeforeChangeToModel = 0f,
                    ES_RetractionBeforeChangeToModelSpeed = 480,
                    ES_PurgeAfterChangeToModel = 0f,
                    ES_PurgeAfterChangeToModelSpeed = 480,

                    ES_RetractionBeforeChangeToSupport = 0f,
                    ES_RetractionBeforeChangeToSupportSpeed = 480,
                    ES_PurgeAfterChangeToSupport = 0f,
                    ES_PurgeAfterChangeToSupportSpeed = 480,

                    ES_SleepTimeBeforeBrushing = 0,
                    ES_BrushingTimes = 0,

                    ES_CoolingTower = false, //Печатать ли охлаждающую башню

                    ES_WasteTowerSizeX = 40,
                    ES_WasteTowerSizeY = 16,
                    ES_WasteTowerCenterX = 120,
                    ES_WasteTowerCenterY = 278,
                    ES_WasteTowerOffset = 0.48f,

                    ES_WasteTowerSpeedModel = 2000,
                    ES_WasteTowerSpeedSupport = 2000,
                    ES_WasteTowerFeedModel = 0.034f,
                    ES_WasteTowerFeedSupport = 0.034f,

                    ES_SupportOffsetZ = 0.0,

                    SliceThickness = 0.2f,

                    NozzleDiameter = 0.4f,
                };
             }
    }
}
