using System.Runtime.CompilerServices;

namespace PrintProfiles6
{
  /// <summary>
  /// Stateless factory with only static methods. Each method returns a complete, independent print
  /// profile, so callers never share a Configuration instance.
  /// </summary>
  public partial class ProfileFactory
  {
    /// <summary>
    /// Builds the standard default profile: temperatures, fan speeds, wall, infill, support,
    /// bridge, raft and retraction settings for a 0.4 mm nozzle at 0.3 mm layers.
    /// CreateAlternateProfile18 repeats this list value by value and differs only in
    /// IV_InfillIncrement, so any other change made here has to be mirrored there.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateStandardProfile6()
    {
      // Each call builds a fresh Configuration from an object initializer and shares no state. A
      // caller can change the returned profile without affecting later calls or the other profile.
      // Properties not listed here keep whatever defaults Configuration gives them. Some pairs of
      // offsets here are linked by value: SL_InnerContourOffset and FL_InnerContourOffset (0.44)
      // are twice SL_ContourOffset (0.22). R_Forward (1.03) is 0.03 larger than R_Back (1), so
      // each resume pushes back slightly more than the retraction pulled.
      return new Melvidor.Configuration.Configuration
      {
        #region Infill

        /// <summary>
        /// IN WORK minimum wypelnienia jaki slicer bedzie zostawial
        /// </summary>
        InfillMinimalSegmentLength = 0.05f,
    /// <summary>
    /// IN WORK minimalna dlugosc sneaka
    /// </summary>
    InfillMinimalSnakeLength = 0.2f,

        #endregion

        /// <summary>
        /// IN WORK dopuszczalne odchylenie prostej - im wieksza tym slicer mocniej upraszcza model
        /// </summary>
        SimplifyPolygonModel = 0.009375f,
    /// <summary>
    /// IN WORK dopuszczalne odchylenie prostej - im wieksza tym slicer mocniej upraszcza support
    /// </summary>
    SimplifyPolygonSupport = 0.09375f,
    /// <summary>
    /// IN WORK mocniejsze modelowanie drobnych detli wynikajace z przebudowy plastra jezeli warstwa trwa dluzej niz
    /// </summary>
    LayerMinTimeInfillSlow = 10,
        /// <summary>
        /// IN WORK mocniejsze modelowanie drobnych detli wynikajace z przebudowy konturu jezeli polygon jest krotszy niz
        /// </summary>
        PolygonMinTimeContourSlow = 3,
        /// <summary>
        /// IN WORK mocniejsze modelowanie drobnych detli wynikajace z przebudowy predkosci konturu jezeli polygon jest krotszy niz [mm/s]
        /// </summary>
        PolygonContourSlowRatio = 0.8f,
        /// <summary>
        /// IN WORK minimalna predkosc osiagalna dla tego parametru
        /// </summary>
        MinSpeedLimit = 1200,


        /// <summary>
        /// IN WORK dosunięcie ścianki domykającej tzn lekko powiekszenie pierwszej warstwy wydruku góry względem ścianki bocznych [mm]
        /// </summary>
        ShiftToGenerateTop = 0.3f,
        /// <summary>
        /// IN WORK dosunięcie ścianki domykającej tzn lekko powiekszenie pierwszej warstwy wydruku z dna względem ścianki bocznych [mm]
        /// </summary>
        ShiftToGenerateBottom = 0.08f,
        /// <summary>
        /// IN WORK dosunięcie ścianki domykającej z dna tzn lekko powiekszenie pierwszej warstwy wydruku względem ścianki bocznych [mm]
        /// </summary>
        ShiftToGenerateBottomDef = 0.3f,
        /// <summary>
        /// IN WORK Korekta śladu konturu mniejsza niż zakładane otwory, które nie są przesuwane przez nozzle_offset.
        /// </summary>
        AvoidHoles = 0.0f,
        /// <summary>
        /// IN WORK Korekta śladu konturu mniejsza niż zakładane otwory, które nie są przesuwane przez nozzle_offset (ta część śladu jest poza obrysem).
        /// </summary>
        AvoidHolesOffset = 0.4f,


        /// <summary>
        /// IN WORK Linear_Advance_K_Factor forModel
        /// </summary>
        LinearAdvanceKFactorModel = 0.0f,
        /// <summary>
        /// IN WORK Linear_Advance_K_Factor forSupport
        /// </summary>
        LinearAdvanceKFactorSupport = 0.0f,
        /// <summary>
        /// IN WORK minimalna długość segmentu konturu, który nie jest skracany przy zbyt małej fizycznie długości lub małym czasie wydruku
        /// </summary>
        MinContoursSegmentLength = 0.3f,
        /// <summary>
        /// IN WORK minimalna dozwolona wartość fizycznej długości najkrótszego segmentu konturu w stosunku do nominalnej
        /// </summary>
        MinContoursSegmentFeedRatio = 1.05f,

        /// <summary>
        /// IN WORK model_auto_scale_factor X
        /// </summary>
        ModelAutoScaleFactorX = 100f,
        /// <summary>
        /// IN WORK model_auto_scale_factor Y
        /// </summary>
        ModelAutoScaleFactorY = 100f,
        /// <summary>
        /// IN WORK model_auto_scale_factor Z
        /// </summary>
        ModelAutoScaleFactorZ = 100f,

        /// <summary>
        /// IN WORK stala temperatura ekstrudera
        /// </summary>
        TempExtruder = 260,
        /// <summary>
        /// IN WORK stala temperatura ekstrudera do wydruku podpór
        /// </summary>
        SupportTempExtruder = 0,
        /// <summary>
        /// IN WORK stala temperatura stolika
        /// </summary>
        TempBed = 80,
        /// <summary>
        /// IN WORK czas po którym włączane jest minimalne chłodzenie tzn SupportSoSlow jest większe niż AutofanMinTime, predkość chłodzenia = AutofanMinTimeSpeed [%]
        /// </summary>
        AutofanMinTime = 10f,
        /// <summary>
        /// IN WORK predkość wiatraka po starnie w %, używany jeżeli model jest bardzo drobny, za niski lub bardzo cienki lub bardzo długi w wydruku = AutofanMinTimeSpeed [%]
        /// </summary>
        AutofanMinTimeSpeed = 100,
        /// <summary>
        /// IN WORK czas po którym włączane jest maksymalne chłodzenie tzn SupportSoFast jest mniejsze niż AutofanMaxTime, predkość chłodzenia = AutofanMaxTimeSpeed [%]
        /// </summary>
        AutofanMaxTime = 60,
        /// <summary>
        /// IN WORK predkość wiatraka w %, używany jeżeli model jest bardzo drobny, za niski lub bardzo cienki lub bardzo długi w wydruku = AutofanMaxTimeSpeed [%]
        /// </summary>
        AutofanMaxTimeSpeed = 0,
        /// <summary>
        /// IN WORK wlacza ręczne ustawienie stalej predkosci wiatraka na stole drukujacym widzimisie - nie calkiem widzimisie = AutofanFixedSpeed [%]
        /// </summary>
        AutofanFixedEnabled = false,
        /// <summary>
        /// IN WORK predkosc wiatraka gdy aktywny jest AutofanFixedSpeed
        /// </summary>
        AutofanFixedSpeed = 70f,
        /// <summary>
        /// IN WORK predkosc wiatraka komory filtracji [%]
        /// </summary>
        FiltrationFanSpeed = 0,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VDB fan_speed
        /// </summary>
        VDB_FanSpeed = 0,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VDT fan_speed
        /// </summary>
        VDT_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VT fan_speed
        /// </summary>
        VT_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VB fan_speed
        /// </summary>
        VB_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy FL fan_speed
        /// </summary>
        FL_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy SG, SS fan_speed
        /// </summary>
        SG_SS_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy BR fan_speed
        /// </summary>
        BR_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy Raft fan_speed
        /// </summary>
        Raft_FanSpeed = 0,

        /// <summary>
        /// IN WORK ilosc konturow
        /// </summary>
        SL_ContourQuantity = 3,
        /// <summary>
        /// IN WORK przeksztalca prosty wydruk w wydruk spiralny - drukuje kontury w kierunku do srodka
        /// </summary>
        SL_PrintContoursFromOutside = true,
        /// <summary>
        /// IN WORK standardowy feed konturu
        /// </summary>
        SL_ContourFeed = 0.0548f,
        /// <summary>
        /// IN WORK standardowa predkosc konturu
        /// </summary>
        SL_ContourSpeed = 1500,
        /// <summary>
        /// IN WORK przesunięcie poszczegulnych konturów w stosunku do obrysu
        /// </summary>
        SL_ContourOffset = 0.22f,
        /// <summary>
        /// IN WORK raft_shrinkage_compensation - wspolczynnik zmniejszenia powierzchni modelu, gdy drukowany jest na raft [mm]
        /// </summary>
        ShrinkageCompensation = 0.22f,
        /// <summary>
        /// IN WORK feed konturu wewnetrznego
        /// </summary>
        SL_InnerContourFeed = 0.0528f,
        /// <summary>
        /// IN WORK predkosc konturu wewnetrznego
        /// </summary>
        SL_InnerContourSpeed = 1800,
        /// <summary>
        /// IN WORK przesuniecie konturu wewnetrznego w stosunku do obrysu
        /// </summary>
        SL_InnerContourOffset = 0.44f,
        /// <summary>
        /// IN WORK przesuniecie konturu z gornym overhangiem ktorego nie ma pod spodem
        /// </summary>
        SL_OverhangingContourShift = 0.22f,
        /// <summary>
        /// IN WORK obnizony feed konturu z gornym overhangiem ktorego nie ma pod spodem
        /// </summary>
        SL_OverhangingContoursFeedRatio = 1.09f,
        /// <summary>
        /// IN WORK przesuniecie konturu z dolnym overhangiem ktorego nie ma pod dnem
        /// </summary>
        SL_BottomContourShift = 0.88f,
        /// <summary>
        /// IN WORK obnizony feed konturu z dolnym overhangiem ktorego nie ma pod dnem
        /// </summary>
        SL_BottomContourFeedRatio = 1.25f,
        /// <summary>
        /// IN WORK offset przesunięcia konturu otwora w stosunku do nozzle offset narzuconego w slicerze
        /// </summary>
        NozzleOffsetHole = 0.28f,

        /// <summary>
        /// IN WORK feed wypelnienia
        /// </summary>
        VDB_InfillFeed = 0.0828f,
        /// <summary>
        /// IN WORK predkosc wypelnienia
        /// </summary>
        VDB_InfillSpeed = 4800,
        /// <summary>
        /// IN WORK odległość między lub offset liniami wypelnienia
        /// </summary>
        VDB_InfillIncrement = 0.63f,
        /// <summary>
        /// IN WORK offset wypelnienia
        /// </summary>
        VDB_InfillOffset = 0.4f,
        /// <summary>
        /// IN WORK kat obrotu
        /// </summary>
        VDB_InfillRotate = 45f,
        /// <summary>
        /// IN WORK łączy linie wypełnienia ze sobą dodając węzeby o odpowiednich długościach tzn tak tasiemki
        /// </summary>
        VDB_InfillConnectors = true,
        /// <summary>
        /// IN WORK wlacza kontury wypelnienia
        /// </summary>
        VDB_PrintContour = true,
        VDB_ContourFeed = 0.0828f,
        VDB_ContourSpeed = 3600,
        VDB_ContourOffset = 0.2f,
        VDB_Enlarge = 2f,


        VDT_InfillFeed = 0.0818f,
        VDT_InfillSpeed = 4800,
        VDT_InfillIncrement = 0.8f,
        VDT_InfillOffset = 0.17f,
        VDT_InfillRotate = 45f,
        VDT_InfillConnectors = true,

        VT_InfillFeed = 0.0469f,
        VT_InfillSpeed = 3600,
        VT_InfillIncrement = 0.4f,
        VT_InfillOffset = 0.088f,
        VT_InfillRotate = 45f,
        VT_InfillConnectors = true,
        VT_Enlarge = 2f,
        /// <summary>
        /// IN WORK ilość warstw w dol
        /// </summary>
        VT_Quantity = 4,
        /// <summary>
        /// ilość powierzchniowych w dol - nie dostarcza więcej plastiku reguluje gęstość - może buc [mm]
        /// </summary>
        VT_SurfaceQuantity = 2,
        /// <summary>
        /// minimalna szerokość górnego wypełnienia o mniejszej normalnej gęstości
        /// </summary>
        VT_InfillSmallMinWidth = 0.099f,
        /// <summary>
        /// minimalna wysokość górnego wypełnienia o mniejszej normalnej gęstości
        /// </summary>
        VT_InfillSmallMinLength = 1,

        VB_InfillFeed = 0.0618f,
        VB_InfillSpeed = 2400,
        VB_InfillIncrement = 0.7f,
        VB_InfillOffset = 0f,
        VB_InfillRotate = 75f,
        VB_InfillConnectors = true,
        VB_Enlarge = 2f,
        /// <summary>
        /// IN WORK ilość warstw w gore
        /// </summary>
        VB_Quantity = 3,
        /// <summary>
        /// ilość powierzchniowych w gore - nie dostarcza więcej plastiku reguluje gęstość - może buc [mm]
        /// </summary>
        VB_SurfaceQuantity = 1,

        /// <summary>
        /// IN WORK Wlacza opcję konwersji piramidy na support surface
        /// </summary>
        VS_Enable = true,
        /// <summary>
        /// minimalna szerokość poziomej piramidy na support surface
        /// </summary>
        VS_MinSmallWidth = 0.099f,
        /// <summary>
        /// feed poziomej piramidy na support surface gdy szerokość <= VS_MinSmallWidth
        /// </summary>
        VS_MinSmallFeed = 0.017f,
        /// <summary>
        /// maksymalna szerokość poziomej piramidy na support surface
        /// </summary>
        VS_MaxSmallWidth = 0.88f,
        /// <summary>
        /// feed poziomej piramidy na support surface gdy szerokość >= VS_MaxSmallWidth
        /// </summary>
        VS_MaxSmallFeed = 0.0918f,
        /// <summary>
        ///minimalna szerokość poziomej piramidy na support surface gdzie jest to tylko jedna linia w powstałym wypełnieniu
        /// </summary>
        VS_MinOneLineWidth = 0.3f,
        /// <summary>
        /// minimalna dlugosc jednego segmentu poziomej piramidy do snake
        /// </summary>
        VS_MinSnakeLength = 0.6f,
        VS_Old_Increment = 0.4f,
        VS_Old_Offset = 0.18f,
        VS_Old_MinSegmentLength = 0.2f,
        /// <summary>
        /// minimalny feed konwersji podpory na piramide powierzchniowa
        /// </summary>
        VS_Old_Feed = 0.0417f,

        VBS_MinSmallWidth = 0.099f,
        VBS_MinSmallFeed = 0.06f,
        VBS_MaxSmallWidth = 0.88f,
        VBS_MaxSmallFeed = 0.0768f,

        VTS_MinSmallWidth = 0.099f,
        VTS_MinSmallFeed = 0.01f,
        VTS_MaxSmallWidth = 0.88f,
        VTS_MaxSmallFeed = 0.1017f,

        IV_InfillFeed = 0.0718f,
        IV_InfillSpeed = 5400,
        IV_InfillIncrement = 1.0f,
        IV_InfillOffset = 0.17f,
        IV_InfillRotate = 45f,
        IV_InfillConnectors = true,
        IV_InfillStartAdd = 0f,
        IV_InfillEndAdd = 0f,


        EnableFirstLayer = true,
        FL_ContourFeed = 0.0533f,
        FL_ContourSpeed = 2100,
        FL_InnerContourOffset = 0.44f,
        FL_InfillFeed = 0.0508f,
        FL_InfillSpeed = 2400,
        FL_InfillIncrement = 0.65f,
        FL_InfillOffset = 0f,
        FL_SecondLayerLower = 0.075f,
        FL_SupportFeed = 0.0469f,
        FL_InfillIncrementSupportRatio = 1.5f,
        FL_ModelSpace = 0.16f,

        EnableFirstLayerNoRaft = true,
        FLNR_ContourFeed = 0.0427f,
        FLNR_ContourSpeed = 2100,
        FLNR_InnerContourOffset = 0.44f,
        FLNR_InfillFeed = 0.0407f,
        FLNR_InfillSpeed = 2400,
        FLNR_InfillIncrement = 0.65f,
        FLNR_InfillOffset = 0.2f,
        FLNR_SupportFeed = 0.0281f,


        SB_Feed = 0.0359f,
        SB_Speed = 6000,
        SB_InfillIncrement = 3.5f,
        SB_InfillOffset = 0.5f,
        SB_InfillRotate = 165f,
        /// <summary>
        /// IN WORK jezeli obszar jest powyzej tej wartosci jest wykrywany pyramid jako support overhang.
        /// </summary>
        SB_PyramidArea = 20f,
        /// <summary>
        /// IN WORK jezeli overhang ma kąt większy niż ta wartość jest wykrywane pyramid jako support overhang
        /// </summary>
        SB_PyramidAngle = 60f,
        /// <summary>
        /// IN WORK wzgledne kiedy znajduje sie wolna przestrzeń w cały obrysie odgórnym gdzie nie ma pod spodem modelu (pod/obok)
        /// </summary>
        SB_HorizontalSpace = 0.7f,
        /// <summary>
        ///wartość przesunięcia (pod/obok)
        /// </summary>
        SB_HorizontalSpaceOverhang = 0.21f,
        /// <summary>
        /// support gęstszy o N warstwy
        /// </summary>
        SB_VerticalSpaceTop = 1,
        /// <summary>
        /// pomaga podporze i wykrywa odpowiednie overhangi
        /// </summary>
        SB_VerticalSpaceBottom = 0,
        /// <summary>
        /// wartość odchylenia kąta podpory
        /// </summary>
        SB_DefaultAngle = 45f,
        /// <summary>
        ///minimalna szerokość support overhang
        /// </summary>
        SB_MinWidth = 0.8f,
        /// <summary>
        ///minimalna powierzchnia support overhang
        /// </summary>
        SB_MinArea = 1f,
        /// <summary>
        ///Maksymalne przesunięcie nieprzesuniętego konturu jedenej podporki w stosunku do okolicznych podporek. Poza granicami tego konturu, podpora jest wzmocniona, aby ułatwić usunięcie wydruku, jeżeli podpora jest grubsza.
        /// </summary>
        SB_MaxUnsupportedOverhangShift = 0.59f,

        SG_InfillFeed = 0.0653f,
        SG_InfillSpeed = 6000,
        SG_InfillIncrement = 0.7056f,
        SG_InfillOffset = 0.2f,
        SG_InfillRotate = 75f,
        SG_EatSupportBase = 0.2f,
        SG_Quantity = 1,
        SS_InfillFeed = 0.0518f,
        SS_InfillSpeed = 3600,
        SS_InfillIncrement = 0.44f,
        SS_InfillOffset = 0f,
        SS_InfillRotate = 30f,
        SS_PrintContour = true,
        SS_ContourFeed = 0.0518f,
        SS_ContourSpeed = 3600,
        SS_ContourOffset = 0.2f,
        SS_ContourQuantity = 1,
        SS_ContourOffsetOverhang = 0.44f,
        SS_Enlarge = 2f,
        SS_Flood = 0.8f,
        SS_Quantity = 2,
        SS_SmallMinFeed = 0.01f,
        SS_SmallMaxFeed = 0.0518f,
        SS_SmallMinWidth = 0.149f,
        SS_SmallMaxWidth = 0.44f,
        SS_EatSupportBase = 0.2f,
        SS_EatSupportGrid = 0.2f,
        SS_AntiWarpingRing_Enable = false,

        SBT_Enabled = false,

        EnableBridge = true,
        BR_MaxLength = 31f,
        BR_InfillFeed = 0.0528f,
        BR_InfillSpeed = 600,
        BR_InfillIncrement = 0.38f,
        BR_Offset = 0.244f,
        BR_Enlarge = 0.3904f,
        BR_BridgeContourFeedRatio = 1f,
        BR_BridgeContourSpeed = 1500,
        BR_BridgeSmallFeedRatio = 1f,
        BR_BridgeSmallSpeed = 3600,

        EnableRaft = true,
        RaftBaseDoubleContour = true,
        RB_Feed = 0.3f,
        RB_Speed = 1200,
        RB_Increment = 4f,
        RB_Offsets = 1.3f,
        RB_InfillRotate = 0f,
        RB_RG_Enlarge = 5f,
        RB_Height = 0.27f,
        RB_CleaningLineLength = 60f,
        RB_RaftDefaultHeight = 0.2f,
        R2_Feed = 0.07f,
        R2_Speed = 6000,
        R2_Quantity = 1,
        RG_Feed = 0.05f,
        RG_Speed = 5400,
        RG_Increment = 1f,
        RG_InfillRotate = 90f,
        RG_Quantity = 1,
        RS_Feed = 0.034f,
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

        R_IdleMoveSpeed = 12000,
        R_MinLength = 2f,
        R_ForceRetractionOnLayerChange = true,
        R_Back = 1f,
        R_BackSpeed = 2400,
        R_Forward = 1.03f,
        R_ForwardSpeed = 2400,
        R_BackSupport = 0f,
        R_BackSupportSpeed = 0,
        R_ForwardSupport = 0f,
        R_ForwardSupportSpeed = 0,
        R_ForwardWasteTower = 1.03f,
        R_ForwardSupportWasteTower = 0f,
        R_LongJump = 0f,
        R_LongJumpAdd = 0f,
        R_ForwardIdle = 0f,
        R_LiftZEnable = true,
        R_LiftZMinLength = 5f,
        R_LiftZHeight = 0.2f,
        R_JumpLiftZ = 0f,
        SeamZigZag = 0.25f,
        ContourEntranceLength = 0.3f,
        ContourEntranceFeed = 0f,
        ContourExitLength = 0.3f,
        ContourExitFeed = 0f,

        CutContour = 0.08f,
        CutContourStart = 0.08f,
        CutContourSecond = 0.24f,
        CutContourSecondStart = 0.24f,
        CutContourSupport = 0.08f,
        CutContourSupportStart = 0.08f,
        SeamAvoidOverhangsShift = 0.085f,
        CutInfillPushContoursEnabled = false,

        ES_ExtruderNrModel = 0,
        ES_ExtruderNrSupport = 0,
        ES_ExtruderNrRaftLastGrid = 0,
        ES_ExtruderNrRaftSurface = 0,
        ES_ExtruderNrRaft = 0,
        ES_CoolingTower = false,
        ES_WasteTowerSizeX = 40f,
        ES_WasteTowerSizeY = 16f,
        ES_WasteTowerCenterX = 175f,
        ES_WasteTowerCenterY = 187f,
        ES_WasteTowerOffset = 0.44f,
        ES_WasteTowerSpeedModel = 2000,
        ES_WasteTowerSpeedSupport = 2000,
        ES_WasteTowerFeedModel = 0.0548f,
        ES_WasteTowerFeedSupport = 0.0548f,

            SliceThickness = 0.3f,
    NozzleDiameter = 0.4f
      };
    }

    /// <summary>
    /// Builds the alternate default profile. Every value matches CreateStandardProfile6 except
    /// IV_InfillIncrement, which is 0f here instead of 1.0f, so this profile turns off the inner
    /// infill spacing. Any other setting changed in one method has to be copied by hand into the
    /// other, or the two profiles will drift apart without any error.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateAlternateProfile18()
    {
      // This is the same initializer as in CreateStandardProfile6, in the same order, so the two
      // can be compared line by line. The one intended difference is IV_InfillIncrement = 0f.
      return new Melvidor.Configuration.Configuration
      {
        #region Infill

        /// <summary>
        /// IN WORK minimum wypelnienia jaki slicer bedzie zostawial
        /// </summary>
        InfillMinimalSegmentLength = 0.05f,
    /// <summary>
    /// IN WORK minimalna dlugosc sneaka
    /// </summary>
    InfillMinimalSnakeLength = 0.2f,

        #endregion

        /// <summary>
        /// IN WORK dopuszczalne odchylenie prostej - im wieksza tym slicer mocniej upraszcza model
        /// </summary>
        SimplifyPolygonModel = 0.009375f,
    /// <summary>
    /// IN WORK dopuszczalne odchylenie prostej - im wieksza tym slicer mocniej upraszcza support
    /// </summary>
    SimplifyPolygonSupport = 0.09375f,
    /// <summary>
    /// IN WORK mocniejsze modelowanie drobnych detli wynikajace z przebudowy plastra jezeli warstwa trwa dluzej niz
    /// </summary>
    LayerMinTimeInfillSlow = 10,
        /// <summary>
        /// IN WORK mocniejsze modelowanie drobnych detli wynikajace z przebudowy konturu jezeli polygon jest krotszy niz
        /// </summary>
        PolygonMinTimeContourSlow = 3,
        /// <summary>
        /// IN WORK mocniejsze modelowanie drobnych detli wynikajace z przebudowy predkosci konturu jezeli polygon jest krotszy niz [mm/s]
        /// </summary>
        PolygonContourSlowRatio = 0.8f,
        /// <summary>
        /// IN WORK minimalna predkosc osiagalna dla tego parametru
        /// </summary>
        MinSpeedLimit = 1200,


        /// <summary>
        /// IN WORK dosunięcie ścianki domykającej tzn lekko powiekszenie pierwszej warstwy wydruku góry względem ścianki bocznych [mm]
        /// </summary>
        ShiftToGenerateTop = 0.3f,
        /// <summary>
        /// IN WORK dosunięcie ścianki domykającej tzn lekko powiekszenie pierwszej warstwy wydruku z dna względem ścianki bocznych [mm]
        /// </summary>
        ShiftToGenerateBottom = 0.08f,
        /// <summary>
        /// IN WORK dosunięcie ścianki domykającej z dna tzn lekko powiekszenie pierwszej warstwy wydruku względem ścianki bocznych [mm]
        /// </summary>
        ShiftToGenerateBottomDef = 0.3f,
        /// <summary>
        /// IN WORK Korekta śladu konturu mniejsza niż zakładane otwory, które nie są przesuwane przez nozzle_offset.
        /// </summary>
        AvoidHoles = 0.0f,
        /// <summary>
        /// IN WORK Korekta śladu konturu mniejsza niż zakładane otwory, które nie są przesuwane przez nozzle_offset (ta część śladu jest poza obrysem).
        /// </summary>
        AvoidHolesOffset = 0.4f,


        /// <summary>
        /// IN WORK Linear_Advance_K_Factor forModel
        /// </summary>
        LinearAdvanceKFactorModel = 0.0f,
        /// <summary>
        /// IN WORK Linear_Advance_K_Factor forSupport
        /// </summary>
        LinearAdvanceKFactorSupport = 0.0f,
        /// <summary>
        /// IN WORK minimalna długość segmentu konturu, który nie jest skracany przy zbyt małej fizycznie długości lub małym czasie wydruku
        /// </summary>
        MinContoursSegmentLength = 0.3f,
        /// <summary>
        /// IN WORK minimalna dozwolona wartość fizycznej długości najkrótszego segmentu konturu w stosunku do nominalnej
        /// </summary>
        MinContoursSegmentFeedRatio = 1.05f,

        /// <summary>
        /// IN WORK model_auto_scale_factor X
        /// </summary>
        ModelAutoScaleFactorX = 100f,
        /// <summary>
        /// IN WORK model_auto_scale_factor Y
        /// </summary>
        ModelAutoScaleFactorY = 100f,
        /// <summary>
        /// IN WORK model_auto_scale_factor Z
        /// </summary>
        ModelAutoScaleFactorZ = 100f,

        /// <summary>
        /// IN WORK stala temperatura ekstrudera
        /// </summary>
        TempExtruder = 260,
        /// <summary>
        /// IN WORK stala temperatura ekstrudera do wydruku podpór
        /// </summary>
        SupportTempExtruder = 0,
        /// <summary>
        /// IN WORK stala temperatura stolika
        /// </summary>
        TempBed = 80,
        /// <summary>
        /// IN WORK czas po którym włączane jest minimalne chłodzenie tzn SupportSoSlow jest większe niż AutofanMinTime, predkość chłodzenia = AutofanMinTimeSpeed [%]
        /// </summary>
        AutofanMinTime = 10f,
        /// <summary>
        /// IN WORK predkość wiatraka po starnie w %, używany jeżeli model jest bardzo drobny, za niski lub bardzo cienki lub bardzo długi w wydruku = AutofanMinTimeSpeed [%]
        /// </summary>
        AutofanMinTimeSpeed = 100,
        /// <summary>
        /// IN WORK czas po którym włączane jest maksymalne chłodzenie tzn SupportSoFast jest mniejsze niż AutofanMaxTime, predkość chłodzenia = AutofanMaxTimeSpeed [%]
        /// </summary>
        AutofanMaxTime = 60,
        /// <summary>
        /// IN WORK predkość wiatraka w %, używany jeżeli model jest bardzo drobny, za niski lub bardzo cienki lub bardzo długi w wydruku = AutofanMaxTimeSpeed [%]
        /// </summary>
        AutofanMaxTimeSpeed = 0,
        /// <summary>
        /// IN WORK wlacza ręczne ustawienie stalej predkosci wiatraka na stole drukujacym widzimisie - nie calkiem widzimisie = AutofanFixedSpeed [%]
        /// </summary>
        AutofanFixedEnabled = false,
        /// <summary>
        /// IN WORK predkosc wiatraka gdy aktywny jest AutofanFixedSpeed
        /// </summary>
        AutofanFixedSpeed = 70f,
        /// <summary>
        /// IN WORK predkosc wiatraka komory filtracji [%]
        /// </summary>
        FiltrationFanSpeed = 0,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VDB fan_speed
        /// </summary>
        VDB_FanSpeed = 0,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VDT fan_speed
        /// </summary>
        VDT_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VT fan_speed
        /// </summary>
        VT_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy VB fan_speed
        /// </summary>
        VB_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy FL fan_speed
        /// </summary>
        FL_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy SG, SS fan_speed
        /// </summary>
        SG_SS_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy BR fan_speed
        /// </summary>
        BR_FanSpeed = 100,
        /// <summary>
        /// IN WORK predkosc wentylatora obok glowicy Raft fan_speed
        /// </summary>
        Raft_FanSpeed = 0,

        /// <summary>
        /// IN WORK ilosc konturow
        /// </summary>
        SL_ContourQuantity = 3,
        /// <summary>
        /// IN WORK przeksztalca prosty wydruk w wydruk spiralny - drukuje kontury w kierunku do srodka
        /// </summary>
        SL_PrintContoursFromOutside = true,
        /// <summary>
        /// IN WORK standardowy feed konturu
        /// </summary>
        SL_ContourFeed = 0.0548f,
        /// <summary>
        /// IN WORK standardowa predkosc konturu
        /// </summary>
        SL_ContourSpeed = 1500,
        /// <summary>
        /// IN WORK przesunięcie poszczegulnych konturów w stosunku do obrysu
        /// </summary>
        SL_ContourOffset = 0.22f,
        /// <summary>
        /// IN WORK raft_shrinkage_compensation - wspolczynnik zmniejszenia powierzchni modelu, gdy drukowany jest na raft [mm]
        /// </summary>
        ShrinkageCompensation = 0.22f,
        /// <summary>
        /// IN WORK feed konturu wewnetrznego
        /// </summary>
        SL_InnerContourFeed = 0.0528f,
        /// <summary>
        /// IN WORK predkosc konturu wewnetrznego
        /// </summary>
        SL_InnerContourSpeed = 1800,
        /// <summary>
        /// IN WORK przesuniecie konturu wewnetrznego w stosunku do obrysu
        /// </summary>
        SL_InnerContourOffset = 0.44f,
        /// <summary>
        /// IN WORK przesuniecie konturu z gornym overhangiem ktorego nie ma pod spodem
        /// </summary>
        SL_OverhangingContourShift = 0.22f,
        /// <summary>
        /// IN WORK obnizony feed konturu z gornym overhangiem ktorego nie ma pod spodem
        /// </summary>
        SL_OverhangingContoursFeedRatio = 1.09f,
        /// <summary>
        /// IN WORK przesuniecie konturu z dolnym overhangiem ktorego nie ma pod dnem
        /// </summary>
        SL_BottomContourShift = 0.88f,
        /// <summary>
        /// IN WORK obnizony feed konturu z dolnym overhangiem ktorego nie ma pod dnem
        /// </summary>
        SL_BottomContourFeedRatio = 1.25f,
        /// <summary>
        /// IN WORK offset przesunięcia konturu otwora w stosunku do nozzle offset narzuconego w slicerze
        /// </summary>
        NozzleOffsetHole = 0.28f,

        /// <summary>
        /// IN WORK feed wypelnienia
        /// </summary>
        VDB_InfillFeed = 0.0828f,
        /// <summary>
        /// IN WORK predkosc wypelnienia
        /// </summary>
        VDB_InfillSpeed = 4800,
        /// <summary>
        /// IN WORK odległość między lub offset liniami wypelnienia
        /// </summary>
        VDB_InfillIncrement = 0.63f,
        /// <summary>
        /// IN WORK offset wypelnienia
        /// </summary>
        VDB_InfillOffset = 0.4f,
        /// <summary>
        /// IN WORK kat obrotu
        /// </summary>
        VDB_InfillRotate = 45f,
        /// <summary>
        /// IN WORK łączy linie wypełnienia ze sobą dodając węzeby o odpowiednich długościach tzn tak tasiemki
        /// </summary>
        VDB_InfillConnectors = true,
        /// <summary>
        /// IN WORK wlacza kontury wypelnienia
        /// </summary>
        VDB_PrintContour = true,
        VDB_ContourFeed = 0.0828f,
        VDB_ContourSpeed = 3600,
        VDB_ContourOffset = 0.2f,
        VDB_Enlarge = 2f,


        VDT_InfillFeed = 0.0818f,
        VDT_InfillSpeed = 4800,
        VDT_InfillIncrement = 0.8f,
        VDT_InfillOffset = 0.17f,
        VDT_InfillRotate = 45f,
        VDT_InfillConnectors = true,

        VT_InfillFeed = 0.0469f,
        VT_InfillSpeed = 3600,
        VT_InfillIncrement = 0.4f,
        VT_InfillOffset = 0.088f,
        VT_InfillRotate = 45f,
        VT_InfillConnectors = true,
        VT_Enlarge = 2f,
        /// <summary>
        /// IN WORK ilość warstw w dol
        /// </summary>
        VT_Quantity = 4,
        /// <summary>
        /// ilość powierzchniowych w dol - nie dostarcza więcej plastiku reguluje gęstość - może buc [mm]
        /// </summary>
        VT_SurfaceQuantity = 2,
        /// <summary>
        /// minimalna szerokość górnego wypełnienia o mniejszej normalnej gęstości
        /// </summary>
        VT_InfillSmallMinWidth = 0.099f,
        /// <summary>
        /// minimalna wysokość górnego wypełnienia o mniejszej normalnej gęstości
        /// </summary>
        VT_InfillSmallMinLength = 1,

        VB_InfillFeed = 0.0618f,
        VB_InfillSpeed = 2400,
        VB_InfillIncrement = 0.7f,
        VB_InfillOffset = 0f,
        VB_InfillRotate = 75f,
        VB_InfillConnectors = true,
        VB_Enlarge = 2f,
        /// <summary>
        /// IN WORK ilość warstw w gore
        /// </summary>
        VB_Quantity = 3,
        /// <summary>
        /// ilość powierzchniowych w gore - nie dostarcza więcej plastiku reguluje gęstość - może buc [mm]
        /// </summary>
        VB_SurfaceQuantity = 1,

        /// <summary>
        /// IN WORK Wlacza opcję konwersji piramidy na support surface
        /// </summary>
        VS_Enable = true,
        /// <summary>
        /// minimalna szerokość poziomej piramidy na support surface
        /// </summary>
        VS_MinSmallWidth = 0.099f,
        /// <summary>
        /// feed poziomej piramidy na support surface gdy szerokość <= VS_MinSmallWidth
        /// </summary>
        VS_MinSmallFeed = 0.017f,
        /// <summary>
        /// maksymalna szerokość poziomej piramidy na support surface
        /// </summary>
        VS_MaxSmallWidth = 0.88f,
        /// <summary>
        /// feed poziomej piramidy na support surface gdy szerokość >= VS_MaxSmallWidth
        /// </summary>
        VS_MaxSmallFeed = 0.0918f,
        /// <summary>
        ///minimalna szerokość poziomej piramidy na support surface gdzie jest to tylko jedna linia w powstałym wypełnieniu
        /// </summary>
        VS_MinOneLineWidth = 0.3f,
        /// <summary>
        /// minimalna dlugosc jednego segmentu poziomej piramidy do snake
        /// </summary>
        VS_MinSnakeLength = 0.6f,
        VS_Old_Increment = 0.4f,
        VS_Old_Offset = 0.18f,
        VS_Old_MinSegmentLength = 0.2f,
        /// <summary>
        /// minimalny feed konwersji podpory na piramide powierzchniowa
        /// </summary>
        VS_Old_Feed = 0.0417f,

        VBS_MinSmallWidth = 0.099f,
        VBS_MinSmallFeed = 0.06f,
        VBS_MaxSmallWidth = 0.88f,
        VBS_MaxSmallFeed = 0.0768f,

        VTS_MinSmallWidth = 0.099f,
        VTS_MinSmallFeed = 0.01f,
        VTS_MaxSmallWidth = 0.88f,
        VTS_MaxSmallFeed = 0.1017f,

        IV_InfillFeed = 0.0718f,
        IV_InfillSpeed = 5400,
        IV_InfillIncrement = 0f,
        IV_InfillOffset = 0.17f,
        IV_InfillRotate = 45f,
        IV_InfillConnectors = true,
        IV_InfillStartAdd = 0f,
        IV_InfillEndAdd = 0f,


        EnableFirstLayer = true,
        FL_ContourFeed = 0.0533f,
        FL_ContourSpeed = 2100,
        FL_InnerContourOffset = 0.44f,
        FL_InfillFeed = 0.0508f,
        FL_InfillSpeed = 2400,
        FL_InfillIncrement = 0.65f,
        FL_InfillOffset = 0f,
        FL_SecondLayerLower = 0.075f,
        FL_SupportFeed = 0.0469f,
        FL_InfillIncrementSupportRatio = 1.5f,
        FL_ModelSpace = 0.16f,

        EnableFirstLayerNoRaft = true,
        FLNR_ContourFeed = 0.0427f,
        FLNR_ContourSpeed = 2100,
        FLNR_InnerContourOffset = 0.44f,
        FLNR_InfillFeed = 0.0407f,
        FLNR_InfillSpeed = 2400,
        FLNR_InfillIncrement = 0.65f,
        FLNR_InfillOffset = 0.2f,
        FLNR_SupportFeed = 0.0281f,


        SB_Feed = 0.0359f,
        SB_Speed = 6000,
        SB_InfillIncrement = 3.5f,
        SB_InfillOffset = 0.5f,
        SB_InfillRotate = 165f,
        /// <summary>
        /// IN WORK jezeli obszar jest powyzej tej wartosci jest wykrywany pyramid jako support overhang.
        /// </summary>
        SB_PyramidArea = 20f,
        /// <summary>
        /// IN WORK jezeli overhang ma kąt większy niż ta wartość jest wykrywane pyramid jako support overhang
        /// </summary>
        SB_PyramidAngle = 60f,
        /// <summary>
        /// IN WORK wzgledne kiedy znajduje sie wolna przestrzeń w cały obrysie odgórnym gdzie nie ma pod spodem modelu (pod/obok)
        /// </summary>
        SB_HorizontalSpace = 0.7f,
        /// <summary>
        ///wartość przesunięcia (pod/obok)
        /// </summary>
        SB_HorizontalSpaceOverhang = 0.21f,
        /// <summary>
        /// support gęstszy o N warstwy
        /// </summary>
        SB_VerticalSpaceTop = 1,
        /// <summary>
        /// pomaga podporze i wykrywa odpowiednie overhangi
        /// </summary>
        SB_VerticalSpaceBottom = 0,
        /// <summary>
        /// wartość odchylenia kąta podpory
        /// </summary>
        SB_DefaultAngle = 45f,
        /// <summary>
        ///minimalna szerokość support overhang
        /// </summary>
        SB_MinWidth = 0.8f,
        /// <summary>
        ///minimalna powierzchnia support overhang
        /// </summary>
        SB_MinArea = 1f,
        /// <summary>
        ///Maksymalne przesunięcie nieprzesuniętego konturu jedenej podporki w stosunku do okolicznych podporek. Poza granicami tego konturu, podpora jest wzmocniona, aby ułatwić usunięcie wydruku, jeżeli podpora jest grubsza.
        /// </summary>
        SB_MaxUnsupportedOverhangShift = 0.59f,

        SG_InfillFeed = 0.0653f,
        SG_InfillSpeed = 6000,
        SG_InfillIncrement = 0.7056f,
        SG_InfillOffset = 0.2f,
        SG_InfillRotate = 75f,
        SG_EatSupportBase = 0.2f,
        SG_Quantity = 1,
        SS_InfillFeed = 0.0518f,
        SS_InfillSpeed = 3600,
        SS_InfillIncrement = 0.44f,
        SS_InfillOffset = 0f,
        SS_InfillRotate = 30f,
        SS_PrintContour = true,
        SS_ContourFeed = 0.0518f,
        SS_ContourSpeed = 3600,
        SS_ContourOffset = 0.2f,
        SS_ContourQuantity = 1,
        SS_ContourOffsetOverhang = 0.44f,
        SS_Enlarge = 2f,
        SS_Flood = 0.8f,
        SS_Quantity = 2,
        SS_SmallMinFeed = 0.01f,
        SS_SmallMaxFeed = 0.0518f,
        SS_SmallMinWidth = 0.149f,
        SS_SmallMaxWidth = 0.44f,
        SS_EatSupportBase = 0.2f,
        SS_EatSupportGrid = 0.2f,
        SS_AntiWarpingRing_Enable = false,

        SBT_Enabled = false,

        EnableBridge = true,
        BR_MaxLength = 31f,
        BR_InfillFeed = 0.0528f,
        BR_InfillSpeed = 600,
        BR_InfillIncrement = 0.38f,
        BR_Offset = 0.244f,
        BR_Enlarge = 0.3904f,
        BR_BridgeContourFeedRatio = 1f,
        BR_BridgeContourSpeed = 1500,
        BR_BridgeSmallFeedRatio = 1f,
        BR_BridgeSmallSpeed = 3600,

        EnableRaft = true,
        RaftBaseDoubleContour = true,
        RB_Feed = 0.3f,
        RB_Speed = 1200,
        RB_Increment = 4f,
        RB_Offsets = 1.3f,
        RB_InfillRotate = 0f,
        RB_RG_Enlarge = 5f,
        RB_Height = 0.27f,
        RB_CleaningLineLength = 60f,
        RB_RaftDefaultHeight = 0.2f,
        R2_Feed = 0.07f,
        R2_Speed = 6000,
        R2_Quantity = 1,
        RG_Feed = 0.05f,
        RG_Speed = 5400,
        RG_Increment = 1f,
        RG_InfillRotate = 90f,
        RG_Quantity = 1,
        RS_Feed = 0.034f,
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

        R_IdleMoveSpeed = 12000,
        R_MinLength = 2f,
        R_ForceRetractionOnLayerChange = true,
        R_Back = 1f,
        R_BackSpeed = 2400,
        R_Forward = 1.03f,
        R_ForwardSpeed = 2400,
        R_BackSupport = 0f,
        R_BackSupportSpeed = 0,
        R_ForwardSupport = 0f,
        R_ForwardSupportSpeed = 0,
        R_ForwardWasteTower = 1.03f,
        R_ForwardSupportWasteTower = 0f,
        R_LongJump = 0f,
        R_LongJumpAdd = 0f,
        R_ForwardIdle = 0f,
        R_LiftZEnable = true,
        R_LiftZMinLength = 5f,
        R_LiftZHeight = 0.2f,
        R_JumpLiftZ = 0f,
        SeamZigZag = 0.25f,
        ContourEntranceLength = 0.3f,
        ContourEntranceFeed = 0f,
        ContourExitLength = 0.3f,
        ContourExitFeed = 0f,

        CutContour = 0.08f,
        CutContourStart = 0.08f,
        CutContourSecond = 0.24f,
        CutContourSecondStart = 0.24f,
        CutContourSupport = 0.08f,
        CutContourSupportStart = 0.08f,
        SeamAvoidOverhangsShift = 0.085f,
        CutInfillPushContoursEnabled = false,

        ES_ExtruderNrModel = 0,
        ES_ExtruderNrSupport = 0,
        ES_ExtruderNrRaftLastGrid = 0,
        ES_ExtruderNrRaftSurface = 0,
        ES_ExtruderNrRaft = 0,
        ES_CoolingTower = false,
        ES_WasteTowerSizeX = 40f,
        ES_WasteTowerSizeY = 16f,
        ES_WasteTowerCenterX = 175f,
        ES_WasteTowerCenterY = 187f,
        ES_WasteTowerOffset = 0.44f,
        ES_WasteTowerSpeedModel = 2000,
        ES_WasteTowerSpeedSupport = 2000,
        ES_WasteTowerFeedModel = 0.0548f,
        ES_WasteTowerFeedSupport = 0.0548f,

            SliceThickness = 0.3f,
    NozzleDiameter = 0.4f
      };
    }
  }
}
