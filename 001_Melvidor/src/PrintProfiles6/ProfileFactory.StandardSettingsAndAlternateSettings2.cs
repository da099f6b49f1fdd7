/*
 * Builds complete print-parameter sets as new Melvidor.Configuration.Configuration objects, filled
 * with fixed literal values through object initializers. The two factory methods share no state
 * and call nothing else, so each call stands alone and they can be called in any order. The two
 * lists set the same properties to the same values except IV_InfillIncrement, which is 1.0 in the
 * standard set and 0.0 in the alternate one. No value is computed from another, so settings that
 * match today match only because the same literal was typed twice.
 */
namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a fresh Configuration on every call, so a caller can change the returned object
        /// without affecting later calls or objects returned earlier. Any Configuration property
        /// left out of the initializer keeps whatever its constructor or field initializers give
        /// it. Values that look related are separate literals and nothing keeps them in step. For
        /// example, ShrinkageCompensation and SL_ContourOffset are both 0.22, and
        /// SL_InnerContourOffset is 0.44, twice that. Editing one of these leaves the others
        /// unchanged, so related numbers have to be updated together by hand.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardSettings()
        {
            // The parameterless constructor runs first, then the assignments run top to bottom in
            // the order written, ending with SliceThickness = 0.3 and NozzleDiameter = 0.4. Any
            // setter that reads another property sees only the values assigned above it.
            // Whole-number literals such as TempExtruder = 207 or the speeds like 1650 are
            // assigned as written, while the rest carry the f suffix. SS_ContourOffsetOverhang is
            // written as (float)0.44, which stores the same float as 0.44f. Keep this list in step
            // with CreateAlternateSettings2, whose copy differs only at IV_InfillIncrement.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 1200,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.1f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                //Temperatures
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                //FANY
                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                FiltrationFanSpeed = 0.0f,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                //Liczba i parametry konturów
                SL_ContourQuantity = 3,

                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0563f,
                SL_ContourSpeed = 1650,
                SL_ContourOffset = 0.22f,   //ShrinkageCompensation
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0538f,
                SL_InnerContourSpeed = 1950,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.22f, // * średnica dyszy
                SL_OverhangingContoursFeedRatio = 1.10f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.06f,

                NozzleOffsetHole = 0.29f,

                //Parametry wypełnienia
                VDB_InfillFeed = 0.0718f,
                VDB_InfillSpeed = 4800,

                VDB_InfillIncrement = 0.48f,
                VDB_InfillOffset = 0.18f,
                VDB_InfillRotate = 45f,

                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0718f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.3f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0718f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.23f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0508f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.0944f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0593f,
                VB_InfillSpeed = 1800,
                VB_InfillIncrement = 0.64f,
                VB_InfillOffset = 0.00f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.012f,
                VS_MaxSmallWidth = 0.88f,       //2 * szerokość linni
                VS_MaxSmallFeed = 0.1092f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0496f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.0700f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0768f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.009f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1367f,

                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.12f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,


                //Podstawa modelu
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0618f,
                FL_ContourSpeed = 2400,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0538f,
                FL_InfillSpeed = 2400,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.0588f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.3f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0495f,
                FLNR_ContourSpeed = 2400,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0431f,
                FLNR_InfillSpeed = 2400,
                FLNR_InfillIncrement = 0.55f,
                FLNR_InfillOffset = 0.20f,
                FLNR_SupportFeed = 0.0353f,

                //Pod-wypełnienie
                SB_Feed = 0.0493f,
                SB_Speed = 6000,

                SB_InfillIncrement = 3.00f,
                SB_InfillOffset = 0.50f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,

                SB_HorizontalSpace = 0.6f,              //1.5 dolna warstwa
                SB_HorizontalSpaceOverhang = 0.22f,

                SB_VerticalSpaceTop = 1,                //* grubość warstwy
                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 45.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f, //1,5 szerokości linii

                SG_InfillFeed = 0.0693f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.744f,
                SG_InfillOffset = 0.20f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.20f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0598f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0598f,
                SS_ContourSpeed = 3600,

                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_ContourOffsetOverhang = (float)0.44,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0598f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.44f,    //szerokość linii

                SS_EatSupportBase = 0.20f,
                SS_EatSupportGrid = 0.20f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                //Wypłenienie mostków
                EnableBridge = true,
                BR_MaxLength = 31.0f,
                BR_InfillFeed = 0.0538f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.36f,
                BR_Offset = 0.248f,
                BR_Enlarge = 0.3968f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1650,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 2400,

                //Podstawa wydruku
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 1200,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,

                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 5.0f,
                RB_Height = 0.3f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 5400,

                RG_Increment = 1.0f,
                RG_InfillRotate = 90f,
                RG_Quantity = 1,

                RS_Feed = 0.035f,
                RS_Speed = 6000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 2,

                BRM_Feed = 0.05f,
                BRM_Speed = 4800,

                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                //RETRAKCJE
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.2f,
                R_BackSpeed = 3600,
                R_Forward = 1.25f,
                R_ForwardSpeed = 3600,

                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.25f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                //zygzakowanie punktem startu konturu
                SeamZigZag = 0.25f,   //[mm]

                ContourEntranceLength = 0.3f,   //odległość wejścia od "rogu wielokąta", 0 spowoduje brak zmian - domyślnie duża wartość ale bardzo ekstrapolowana (Ale zazwyczaj nie będzie uwzględniane ze względu 
                                                //Bazowanie na długości najkrótszego odcinka).
                ContourEntranceFeed = 0f,       //Feed wchodzenia po łuku, "0" - normalny feed,  lub feed
                ContourExitLength = 0.3f,       //odległość wyjścia od "rogu wielokąta" 0 spowoduje brak zmian - domyślnie duża wartość ale bardzo ekstrapolowana (Ale zazwyczaj nie będzie uwzględniane ze względu 
                                                //Bazowanie na długości najkrótszego odcinka).
                ContourExitFeed = 0f,           //Feed wyjścia po łuku, "0" - normalny feed, lub feed kontury/rozmiar

                CutContour = 0.0f,              //wybiera punkt startowy dla kontury oraz cięcia konturowego - na przecięciu linii
                CutContourStart = 0.0f,         //"0" - wyłączone, lub procent długości konturu, od którego może zacząć się kontur - jeżeli zostanie ucięty to kontur nie przesuwa się wcale
                CutContourSecond = 0.0f,        //wybiera punkt startowy dla kontury oraz cięcia konturowego - na przecięciu linii
                CutContourSecondStart = 0.0f,   //"0" - wyłączone, lub procent długości konturu, od którego może zacząć się kontur - jeżeli zostanie ucięty to kontur nie przesuwa się wcale
                CutContourSupport = 0.0f,       //wybiera punkt startowy dla kontury oraz cięcia konturowego - na przecięciu linii
                CutContourSupportStart = 0.0f,  //"0" - wyłączone, lub procent długości konturu, od którego może zacząć się kontur - jeżeli zostanie ucięty to kontur nie przesuwa się wcale

                SeamAvoidOverhangsShift = 0.085f,   //przesuwanie punktu startowego kontury  używane w SeamAvoidOverhangs

                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,    //czyli 40mm
                ES_WasteTowerSizeY = 16.0f,    //Domyślnie wbita
                ES_WasteTowerCenterX = 175f,
                ES_WasteTowerCenterY = 187f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0563f,      //6800 4: 0.0563   <=|=>   3: 0.0470, 2: 0.0445, 1: 0.0414, 0: 0.0370
                ES_WasteTowerFeedSupport = 0.0563f,

                //Parametry drukarki

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
            };
        }

        /// <summary>
        /// Returns a new Configuration built from its own literal list, which matches
        /// CreateStandardSettings entry for entry except IV_InfillIncrement. That property is 0.0
        /// here and 1.0 in the standard set. Because the two methods hold separate copies of every
        /// value, a change made to a shared setting in one method is not picked up by the other.
        /// Anyone changing a common value such as TempExtruder = 207 or R_Back = 1.2 must edit both
        /// lists, or the two profiles will drift apart. Properties not listed keep their
        /// constructor defaults, the same as in the standard set.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateSettings2()
        {
            // The same rules as in the standard set apply here. The constructor runs first, then
            // the assignments run top to bottom, and each call returns a new object the caller
            // owns. Apart from IV_InfillIncrement, the IV_ group matches the standard set:
            // IV_InfillSpeed = 5400, IV_InfillOffset = 0.12, IV_InfillRotate = 45, and
            // IV_InfillStartAdd and IV_InfillEndAdd both 0. When comparing the two lists, check
            // that group first, since it holds the one deliberate difference between them.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 1200,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.1f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                //Temperatures
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                //FANY
                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                FiltrationFanSpeed = 0.0f,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                //Liczba i parametry konturów
                SL_ContourQuantity = 3,

                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0563f,
                SL_ContourSpeed = 1650,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0538f,
                SL_InnerContourSpeed = 1950,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.22f, // * średnica dyszy
                SL_OverhangingContoursFeedRatio = 1.10f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.06f,

                NozzleOffsetHole = 0.29f,

                //Parametry wypełnienia
                VDB_InfillFeed = 0.0718f,
                VDB_InfillSpeed = 4800,

                VDB_InfillIncrement = 0.48f,
                VDB_InfillOffset = 0.18f,
                VDB_InfillRotate = 45f,

                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0718f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.3f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0718f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.23f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0508f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.0944f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0593f,
                VB_InfillSpeed = 1800,
                VB_InfillIncrement = 0.64f,
                VB_InfillOffset = 0.00f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.012f,
                VS_MaxSmallWidth = 0.88f,       //2 * szerokość linni
                VS_MaxSmallFeed = 0.1092f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0496f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.0700f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0768f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.009f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1367f,

                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 0.0f,
                IV_InfillOffset = 0.12f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,


                //Podstawa modelu
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0618f,
                FL_ContourSpeed = 2400,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0538f,
                FL_InfillSpeed = 2400,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.0588f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.3f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0495f,
                FLNR_ContourSpeed = 2400,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0431f,
                FLNR_InfillSpeed = 2400,
                FLNR_InfillIncrement = 0.55f,
                FLNR_InfillOffset = 0.20f,
                FLNR_SupportFeed = 0.0353f,

                //Pod-wypełnienie
                SB_Feed = 0.0493f,
                SB_Speed = 6000,

                SB_InfillIncrement = 3.00f,
                SB_InfillOffset = 0.50f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,

                SB_HorizontalSpace = 0.6f,              //1.5 dolna warstwa
                SB_HorizontalSpaceOverhang = 0.22f,

                SB_VerticalSpaceTop = 1,                //* grubość warstwy
                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 45.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f, //1,5 szerokości linii

                SG_InfillFeed = 0.0693f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.744f,
                SG_InfillOffset = 0.20f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.20f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0598f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0598f,
                SS_ContourSpeed = 3600,

                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_ContourOffsetOverhang = (float)0.44,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0598f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.44f,    //szerokość linii

                SS_EatSupportBase = 0.20f,
                SS_EatSupportGrid = 0.20f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                //Wypłenienie mostków
                EnableBridge = true,
                BR_MaxLength = 31.0f,
                BR_InfillFeed = 0.0538f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.36f,
                BR_Offset = 0.248f,
                BR_Enlarge = 0.3968f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1650,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 2400,

                //Podstawa wydruku
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 1200,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,

                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 5.0f,
                RB_Height = 0.3f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 5400,

                RG_Increment = 1.0f,
                RG_InfillRotate = 90f,
                RG_Quantity = 1,

                RS_Feed = 0.035f,
                RS_Speed = 6000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 2,

                BRM_Feed = 0.05f,
                BRM_Speed = 4800,

                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                //RETRAKCJE
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.2f,
                R_BackSpeed = 3600,
                R_Forward = 1.25f,
                R_ForwardSpeed = 3600,

                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.25f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                //zygzakowanie punktem startu konturu
                SeamZigZag = 0.25f,   //[mm]

                ContourEntranceLength = 0.3f,   //odległość wejścia od "rogu wielokąta", 0 spowoduje brak zmian - domyślnie duża wartość ale bardzo ekstrapolowana (Ale zazwyczaj nie będzie uwzględniane ze względu 
                                                //Bazowanie na długości najkrótszego odcinka).
                ContourEntranceFeed = 0f,       //Feed wchodzenia po łuku, "0" - normalny feed,  lub feed
                ContourExitLength = 0.3f,       //odległość wyjścia od "rogu wielokąta" 0 spowoduje brak zmian - domyślnie duża wartość ale bardzo ekstrapolowana (Ale zazwyczaj nie będzie uwzględniane ze względu 
                                                //Bazowanie na długości najkrótszego odcinka).
                ContourExitFeed = 0f,           //Feed wyjścia po łuku, "0" - normalny feed, lub feed kontury/rozmiar

                CutContour = 0.0f,              //wybiera punkt startowy dla kontury oraz cięcia konturowego - na przecięciu linii
                CutContourStart = 0.0f,         //"0" - wyłączone, lub procent długości konturu, od którego może zacząć się kontur - jeżeli zostanie ucięty to kontur nie przesuwa się wcale
                CutContourSecond = 0.0f,        //wybiera punkt startowy dla kontury oraz cięcia konturowego - na przecięciu linii
                CutContourSecondStart = 0.0f,   //"0" - wyłączone, lub procent długości konturu, od którego może zacząć się kontur - jeżeli zostanie ucięty to kontur nie przesuwa się wcale
                CutContourSupport = 0.0f,       //wybiera punkt startowy dla kontury oraz cięcia konturowego - na przecięciu linii
                CutContourSupportStart = 0.0f,  //"0" - wyłączone, lub procent długości konturu, od którego może zacząć się kontur - jeżeli zostanie ucięty to kontur nie przesuwa się wcale

                SeamAvoidOverhangsShift = 0.085f,   //przesuwanie punktu startowego kontury  używane w SeamAvoidOverhangs

                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,    //czyli 40mm
                ES_WasteTowerSizeY = 16.0f,    //Domyślnie wbita
                ES_WasteTowerCenterX = 175f,
                ES_WasteTowerCenterY = 187f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0563f,      //6800 4: 0.0563   <=|=>   3: 0.0470, 2: 0.0445, 1: 0.0414, 0: 0.0370
                ES_WasteTowerFeedSupport = 0.0563f,

                //Parametry drukarki

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
            };
        }
    }
}
