using System.Linq;
using System.Text.Json;

namespace PrintProfiles6 {
    /// <summary>
    /// Builds the two default slicing profiles. Both methods hold the same long list of values and
    /// differ only in IV_InfillIncrement, so any other default changed in one method has to be
    /// changed in the other, or the two profiles will drift apart.
    /// </summary>
    public partial class ProfileFactory {
        /// <summary>
        /// Returns a new Configuration on every call, so a caller can edit the result without
        /// affecting later calls or the other profile. The values are in the same units as the
        /// existing comments give: speeds in mm/min, lengths and offsets in mm. Temperatures and
        /// fan speeds are set as whole numbers, with fans on a 0 to 100 scale. VB_InfillRotate is
        /// written as 60f + 15f, which the compiler folds to 75.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile23() {
        // An object initializer sets only the properties listed here. Any property of
        // Configuration that is not named keeps whatever value the Configuration constructor gives
        // it. The order of the assignments has no effect, because each one sets a different
        // property.
        return new Melvidor.Configuration.Configuration() {
        InfillMinimalSegmentLength = 0.05f, //ii  bcx(0.0156, 0.1465, 0.05)
        InfillMinimalSnakeLength = 0.2f, //ii  bcx(0.2, 1.25, 0.2)
        SimplifyPolygonModel = 0.009375f, //ss  bcx(0.000625, 0.125, 0.007812)
        SimplifyPolygonSupport = 0.09375f, //ss  bcx(0.003024, 0.9624, 0.075)
        LayerMinTimeInfillSlow = 10, //Min layer time for slow down (ii)
        PolygonMinTimeContourSlow = 3, //Min polygon time for slow down contours and infill (ii)
        PolygonContourSlowRatio = 0.8f, //Ratio of feed for contours when polygon is slow down(ii)

        MinSpeedLimit = 1200, /// Minimum print speed
        
        /// General printout parameters
        ShiftToGenerateTop = 0.3f, //shift to generate top model (ii bcx(0.15, 0.28, 0.24)) mm
        ShiftToGenerateBottom = 0.08f, //shift to generate bottom model (ii bcx(0.145, 0.31, 0.256)) mm
        ShiftToGenerateBottomDef = 0.2f,
        AvoidHoles = 0, //(value not visible on the front panel) AvoidHoles
        AvoidHolesOffset = 0.4f, //(value not visible on the front panel) AvoidHolesOffset
        LinearAdvanceKFactorModel = 0, //LinearAdvanceKFactorModel (value not visible on the front panel)
        LinearAdvanceKFactorSupport = 0, //LinearAdvanceKFactorSupport (value not visible on the front panel)
        MinContoursSegmentLength = 0.4f, //MinContoursSegmentLength (value not visible on the front panel)
        MinContoursSegmentFeedRatio = 1.21f,


        // scaling (value not visible on the front panel). Had to replace original files to use those constants
        ModelAutoScaleFactorX = 100, //(85/10*8.5)
        ModelAutoScaleFactorY = 100, //(101/10*10.1)
        ModelAutoScaleFactorZ = 100, //(121.5/10*12.15)

        /// Temperature
        TempExtruder = 250, //W ustawieniach slicin, musimy mieć możliwość wpisania temperatury dyszy
        SupportTempExtruder = 0, // zero znaczy, że nie miesza się
        TempBed = 80,

        /// Fans
        FiltrationFanSpeed = 0f, // optional 0 - 100
        VT_FanSpeed = 100, //opcjonalne 0-100, jeśli żadne jest podane to 100
        VB_FanSpeed = 100, //opcjonalne 0-100, jeśli żadne jest podane to 100
        FL_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane
        SG_SS_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane 
        BR_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane
        Raft_FanSpeed = 0, //opcjonalne 0-100, 0 jeśli niepodane
        AutofanMinTime = 10,
        AutofanMaxTime = 45,
        AutofanMinTimeSpeed = 100, //opcjonalne 0-100, 100 jeśli żadne jest podane to 100, muszą być oba obecne
        AutofanMaxTimeSpeed = 40, ///opcjonalne 0-100, 40  jeśli niepodane
        AutofanFixedEnabled = true,
        AutofanFixedSpeed = 100,
        VDB_FanSpeed = 0, //opcjonalne 0-100, 0 jeśli niepodane
        VDT_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane
        
        /// Constraints
        SL_ContourQuantity = 3, //W ilu wiązankach ma się drukować kontur, minimum 3
        SL_PrintContoursFromOutside = true, //dodatkowo opcja drukowania konturów od zewnątrz do wewnątrz(zamiast zawsze od wewnątrz do zewnątrz), true-na zewnątrz, false-do wewnątrz
        SL_ContourFeed = 0.0216f, /// Contour feed and speed
        SL_ContourSpeed = 1500,

        //Ob values / Compensation setting / Compensate dimensions
        // Phrase 'Shrinkage compensation' means moving a little shell outside. Should be named Offset
        SL_ContourOffset = 0.22f, //ii, Contour shift
        ShrinkageCompensation = 0.22f, //ii, Shrinkage compensation
        SL_InnerContourFeed = 0.0189f, /// Inner contour feed 
        SL_InnerContourSpeed = 1500,
        SL_InnerContourOffset = 0.44f, //ii, Inner contour shift or 'NozzleDiameterModel'
        // Overhanging contours / Overcuts / Prevent backward movement
        SL_OverhangingContourShift = 0.150f, //ii, Overhanging contours shift
        SL_OverhangingContoursFeedRatio = 0.97f, //ii,  bcx(0, 1, 0.97), Overhanging contours feed ratio
        // Upper limit of the bottom contour / Bottom contour layers
        SL_BottomContourShift = 0.37f, //ii, Bottom contour shift
        SL_BottomContourFeedRatio = 0.9f, //ii, Bottom contour feed ratio

        // Expert settings
        NozzleOffsetHole = 0.24f, //ii, Nozzle offset hole

        /// Normal infill
        VDB_InfillFeed = 0.0189f, /// Infill feed, infill speed and infill step
        VDB_InfillSpeed = 4800,
        VDB_InfillIncrement = 0.440f, //ii, VDB_InfillIncrement, mm
        VDB_InfillOffset = 0.0f, //or ShrinkageCompensation
        VDB_InfillRotate = 45f, //22 Rotation of infill lines 
        VDB_InfillConnectors = true, /// Snake paths or connectors enable
        VDB_PrintContour = true, //Optional, can be skipped for purpose of compatibility with other print modes
        VDB_ContourFeed = 0.0189f, /// Contour feed - 
        VDB_ContourSpeed = 3600, /// Contour speed - 
        VDB_ContourOffset = 0.2380f, /// Contour shift - 
        VDB_Enlarge = 2f, //efficiency  Enlarge

        /// Normal infill / VDT
        VDT_InfillFeed = 0.0340f, /// Infill feed, infill speed and infill step
        VDT_InfillSpeed = 4200,
        VDT_InfillIncrement = 0.8f, //ii, VDT_InfillIncrement, mm
        VDT_InfillOffset = 0.14f, //or ShrinkageCompensation added to VT_InfillOffset
        VDT_InfillRotate = 45f, //Infill surface rotation (Should be bcx(0, 90, 45)) 
        VDT_InfillConnectors = true, //Snake paths or connectors enable

        /// Complete feed infill
        VT_InfillFeed = 0.0189f, /// Infill feed, infill speed and infill step
        VT_InfillSpeed = 3600,
        VT_InfillIncrement = 0.44f, //infill doesn't depend on layer height
        VT_InfillOffset = 0.0952f,
        VT_InfillRotate = 45, //Infill surface rotation. (Defined in MelvidorSlicingParams) (Should be bcx(0, 90, 45)) 

        VT_InfillConnectors = true, //Snake paths or connectors enable
        VT_Enlarge = 2f, //efficiency  Enlarge

        ///Top Counts
        VT_Quantity = 4, //Ilość warstw wiązanek wypełniających 
        VT_SurfaceQuantity = 2, //Ilość warstw po których drukuje wiązanki wypełniające

        VT_InfillSmallMinWidth = 0.099f, //SmallMinWidth (Should be bcx(0.09, 0.24, 0.099))
        VT_InfillSmallMinLength = 1f, //infill not exist!
        
        /// Complete infill
        VB_InfillFeed = 0.0157f, /// Infill feed, infill speed and infill step
        VB_InfillSpeed = 2400,
        VB_InfillIncrement = 0.540f, //ii, VT_InfillIncrement, mm
        VB_InfillOffset = 0.0f, //or ShrinkageCompensation
        VB_InfillRotate = 60f + 15f, //Infill surface rotation. Should be defined in MelvidorSlicingParams
        VB_InfillConnectors = true, //Snake paths or connectors enable
        VB_Enlarge = 2f, //efficiency  Enlarge

        //Bottom Counts
        VB_Quantity = 3, //Ilość warstw wiązanek wypełniających
        VB_SurfaceQuantity = 1, //Ilość warstw po których drukuje wiązanki wypełniające

        //Horizontal surfaces
        VS_Enable = true,


        ///Horizontal surface smalls
        VS_MinSmallWidth = 0.099f,
        VS_MinSmallFeed = 0.0056f,
        VS_MaxSmallWidth = 0.88f,
        VS_MaxSmallFeed = 0.0424f,
        VS_MinOneLineWidth = 0.3f, //od tej grubości wypełnienie małym ekstruderem z podaniem 1 lini
        VS_MinSnakeLength = 0.6f, //od tej szerokości szukaj snake'y wewnątrz wielkości większe od MaxSmallWidth
        VS_Old_Increment = 0.4f,
        VS_Old_Offset = 0.18f,
        VS_Old_MinSegmentLength = 0.2f,
        VS_Old_Feed = 0.0193f,

        /// Horizontal surface smalls / bottom    MinSmallFeed = 0.00970f is better, but very bad as middle layer
        VBS_MinSmallWidth = 0.099f,
        VBS_MinSmallFeed = 0.07f,
        VBS_MaxSmallWidth = 0.88f,
        VBS_MaxSmallFeed = 0.0282f,

        /// Horizontal surface smalls / top   MinSmallFeed = 0.0182f is better, but very bad as middle layer
        VTS_MinSmallWidth = 0.099f,
        VTS_MinSmallFeed = 0.0056f,
        VTS_MaxSmallWidth = 0.88f,
        VTS_MaxSmallFeed = 0.0523f,

        ///Support infill
        IV_InfillFeed = 0.0257f, /// Infill feed, infill speed and infill step
        IV_InfillSpeed = 5400,
        IV_InfillIncrement = 1.0f, //or 0.8f µm or 1.4f 
        IV_InfillOffset = 0.17f, //offset or ShrinkageCompensation.
        IV_InfillRotate = 45, //22 Rotation of infill lines (Should be bcx(0, 30, 15))
        IV_InfillConnectors = true, //Support connections
        IV_InfillStartAdd = 0f, //add to start and end position.  It removes skinny looking end of infill and top of support
        IV_InfillEndAdd = 0f,

        ///First layer
        EnableFirstLayer = true,
        FL_ContourFeed = 0.0164f, /// Contour feed - 
        FL_ContourSpeed = 2400, /// Contour speed - 
        FL_InnerContourOffset = 0.44f, /// Inner contour shift - 
        FL_InfillFeed = 0.0164f, /// Infill feed - 
        FL_InfillSpeed = 2400, /// Infill feed - 
        FL_InfillIncrement = 0.6f, /// Infill step 
        FL_InfillOffset = 0.0f, /// Infill shift - 

        FL_SecondLayerLower = 0.025f, //opcja bez raftu, Zmienić tylko dla Second layer na dolną granicę. Może być zerem

        FL_SupportFeed = 0.0157f, // Contour feed for supporting structures
        FL_InfillIncrementSupportRatio = 1.75f, //infill speed for supporting structures, so supports are a bit denser

        FL_ModelSpace = 0.1f, //first layer space above model if FirstLayer enabled. Space above supports if FirstLayerNoRaft disabled
        
        EnableFirstLayerNoRaft = true, //opcja bez raftu
        FLNR_ContourFeed = 0.0131f, //opcja bez raftu, Warstwa first bez raftu/ Kontury
        FLNR_ContourSpeed = 2400, //opcja bez raftu,
        FLNR_InnerContourOffset = 0.44f, //opcja bez raftu, When empty parameter is used then take FL_InnerContourOffset /// Inner contour shift - 
        FLNR_InfillFeed = 0.0131f, ///opcja bez raftu, When empty parameter is used then take FL_InfillFeed
        FLNR_InfillSpeed = 2400, ///Opcja bez raftu, When empty parameter is used then take FL_InfillSpeed
        FLNR_InfillIncrement = 0.6f, ///opcja bez raftu, When empty parameter is used then take FL_InfillIncrement
        FLNR_InfillOffset = 0.2f, ///opcja bez raftu, When empty parameter is used then take FL_InfillOffset.
        FLNR_SupportFeed = 0.0094f, // Contour feed for supporting structures
        //// FRONT PANEL NOT VISIBLE 
        SB_Feed = 0.0147f, // f1, f2
        SB_Speed = 6000,
        SB_InfillIncrement = 2.5f, // ii1,ii2
        SB_InfillOffset = 0.5f,  // io1, io2
        SB_InfillRotate = 165, // ia1,  ia2
        SB_PyramidArea = 20,  // pa
        SB_PyramidAngle = 60,  // pa
        SB_HorizontalSpace = 0.6f, // hs
        SB_HorizontalSpaceOverhang = 0.4f, // hso
        SB_VerticalSpaceTop = 1, // vst
        SB_VerticalSpaceBottom = 0,  // vsb
        SB_DefaultAngle = 30, // sda
        SB_MinWidth = 0.8f,  // smbw
        SB_MinArea = 1, // smba,
        SB_MaxUnsupportedOverhangShift = 0.51f, // muos
        //// END OF FRONT PANEL NOT VISIBLE 
        /// Grid support
        SG_InfillFeed = 0.06f, /// Infill feed, infill speed and infill step
        SG_InfillSpeed = 3600,
        SG_InfillIncrement = 1.2f, //µm
        SG_InfillOffset = 0.2f, // offset or ShrinkageCompensation
        SG_InfillRotate = 75, //Should be bcx(0, 30, 15)
        SG_EatSupportBase = 0.2f, //bite support base
        SG_Quantity = 1,
        //Support solid
        SS_InfillFeed = 0.0189f, /// Infill feed, infill speed and infill step
        SS_InfillSpeed = 3600,
        SS_InfillIncrement = 0.440f, //    VDT_InfillIncrement, mm
        SS_InfillOffset = 0f, //or ShrinkageCompensation
        SS_InfillRotate = 30, //22 Rotation of infill lines (Should be bcx(0, 30, 15))
        SS_PrintContour = true, //Optional, can be skipped for purpose of compatibility with other print modes
        SS_ContourFeed = 0.0189f, /// Contour feed - 
        SS_ContourSpeed = 3600, /// Contour speed - 
        SS_ContourOffset = 0.2f, /// Contour shift - 
        SS_ContourQuantity = 1,
        SS_Enlarge = 2f,
        //Support solid
        SS_Flood = 0.80f, //SS_FillSurface
        SS_Quantity = 3,

        SS_SmallMinFeed = 0.01f,
        SS_SmallMaxFeed = 0.0189f,
        SS_SmallMinWidth = 0.149f,
        SS_SmallMaxWidth = 0.44f,
        SS_EatSupportBase = 0.2f, //bite support base
        SS_EatSupportGrid = 0.2f, //bite grid
        SS_AntiWarpingRing_Enable = false, //eliminate grid warping

        SBT_Enabled = false,

        /// Bridges
        EnableBridge = true,
        BR_MaxLength = 31,
        BR_InfillFeed = 0.0367f, /// Bridges infill feed 
        BR_InfillSpeed = 300, /// Infill speed 
        BR_InfillIncrement = 0.335f, /// Infill step 
        BR_Offset = 0.4520f, //Ob values, that these are line positions
        BR_Enlarge = 0.7232f, //efficiency  Enlarge  0.05(0.2/2/2)

        BR_BridgeContourFeedRatio = 1.5f,
        BR_BridgeContourSpeed = 1500,

        BR_BridgeSmallFeedRatio = 1.0f,
        BR_BridgeSmallSpeed = 1200,

        /// Raft
        EnableRaft = true,
        RaftBaseDoubleContour = true,
        RB_Feed = 0.300f, /// BaseFeed, BaseSpeed, BaseIncrement, BaseOffset and BaseInfillRotate
        RB_Speed = 1200,
        RB_Increment = 4f,
        RB_Offsets = 1.3f,
        RB_InfillRotate = 0f,
        RB_RG_Enlarge = 5f,
        RB_Height = 0.25f,
        
        RB_CleaningLineLength = 60f,
        //raft without new base
        RB_RaftDefaultHeight = 0.2f,
        R2_Feed = 0.07f, /// Raft2Feed, Raft2Speed, Raft2Quantity
        R2_Speed = 6000,
        R2_Quantity = 1,

        RG_Feed = 0.05f, /// RaftGridFeed and RaftGridSpeed, RaftIncrement / Increment between grid lines, RaftGridInfillRotate
        RG_Speed = 5400,
        RG_Increment = 1.0f,
        RG_InfillRotate = 90f,
        RG_Quantity = 1,
        RS_Feed = 0.033f, /// Surface feed and surface speed, RaftSurfaceIncrement, RaftSurfaceInfillRotate and RaftSurfaceEnlarge
        RS_Speed = 6000,
        RS_Increment = 0.4f, 
        RS_InfillRotate = 10f,
        RS_Enlarge = 5f,
        RS_Quantity = 2,
        BRM_Feed = 0.05f, /// Break line feed and speed, break line amount, break line increment / 'Grid lines increment' for break lines, break line offset
        BRM_Speed = 4800,
        BRM_Increment = 0.4f,
        BRM_Offset = 0.25f,
        BRM_Quantity = 2,

        /// Retractions
        R_IdleMoveSpeed = 12000, //Speed for travel moves only
        R_MinLength = 2f, //distance for shorter moves will not be extended with retract anymore
        R_ForceRetractionOnLayerChange = true, //SET retractions on layer change or calculate based on distance
        R_Back = 0.8f, /// Retraction length (mm) and speed (mm/min) durring standard move
        R_BackSpeed = 2200,
        R_Forward = 0.8f, /// Forward retraction length (mm) and speed (mm/min) durring standard move
        R_ForwardSpeed = 2200,
        R_BackSupport = 0f, /// Retraction length (mm) and speed (mm/min) durring move in support
        R_BackSupportSpeed = 0,
        R_ForwardSupport = 0f, /// Forward retraction length (mm) and speed (mm/min) durring standard move
        R_ForwardSupportSpeed = 0,

        R_ForwardWasteTower = 0.8f, /// Forward retraction length during waste tower change
        R_ForwardSupportWasteTower = 0f, /// Forward retraction length during support waste tower change, might be set to 0 as well

        R_LongJump = 0f, /// Retraction length (mm) and speed (mm/min) durring Long Jump move
        R_LongJumpAdd = 0f,
        R_ForwardIdle = 0f, //extra backretraction during idle move - C5V End of print extruder retraction      
        /// Maximum segment length for adding z lift
        R_LiftZEnable = true,
        R_LiftZMinLength = 5f, //distance for moves being extended with additional z lift
        R_LiftZHeight = 0.2f,
        R_JumpLiftZ = 0f,
        SeamZigZag = 0.25f, //ii, Seam zigzag, cannot be combined with Seam double

        /// Contour entrance and exit parameters
        ContourEntranceLength = 0.4f, // length of contour entrance [mm] values below 0.01 indicates no entrance is to be generated
        ContourEntranceFeed = 0f, // feed of contour entrance [mm]
        ContourExitLength = 0.4f, // feed of contour exit [mm]
        ContourExitFeed = 0f, // feed of contour exit [mm]

        CutContour = 0.16f,
        CutContourStart = 0.16f,
        CutContourSecond = 0.08f, // To create narrow contours in some special cases,
        CutContourSecondStart = 0.08f,
        CutContourSupport = 0.16f,
        CutContourSupportStart = 0.16f,
        SeamAvoidOverhangsShift = 0.085f, //if the Start and End is inside model, it should not find a place being sticking out from model
        CutInfillPushContoursEnabled = false, // Optional, may not be used for compatibility with legacy slicers 

        /// Extruders set
        ES_ExtruderNrModel = 0,
        ES_ExtruderNrSupport = 0,
        ES_ExtruderNrRaftLastGrid = 0,
        ES_ExtruderNrRaftSurface = 0,
        ES_ExtruderNrRaft = 0,

        ES_CoolingTower = false,
        ES_WasteTowerSizeX = 40,
        ES_WasteTowerSizeY = 16,
        ES_WasteTowerCenterX = 175,
        ES_WasteTowerCenterY = 187,
        ES_WasteTowerOffset = 0.44f,
        ES_WasteTowerSpeedModel = 2000,
        ES_WasteTowerSpeedSupport = 2000,
        ES_WasteTowerFeedModel = 0.0216f,
        ES_WasteTowerFeedSupport = 0.0216f,
        SliceThickness = .1f,
        NozzleDiameter = .4f,

    };
}

/// <summary>
/// Same profile as CreateStandardProfile23, except that IV_InfillIncrement is 0f here instead of
/// 1.0f. Every other value matches, including the commented ranges and the "not visible on the
/// front panel" groups. Keep it that way when editing, unless the two profiles are meant to differ
/// in more than support infill spacing.
/// </summary>
public static Melvidor.Configuration.Configuration CreateAlternateProfile7()
{
       // Also a fresh instance on each call, with no state shared with CreateStandardProfile23.
       // Properties left out of this initializer fall back to the Configuration defaults, just as
       // in the other method.
       return new Melvidor.Configuration.Configuration() {
        InfillMinimalSegmentLength = 0.05f, //ii  bcx(0.0156, 0.1465, 0.05)
        InfillMinimalSnakeLength = 0.2f, //ii  bcx(0.2, 1.25, 0.2)
        SimplifyPolygonModel = 0.009375f, //ss  bcx(0.000625, 0.125, 0.007812)
        SimplifyPolygonSupport = 0.09375f, //ss  bcx(0.003024, 0.9624, 0.075)
        LayerMinTimeInfillSlow = 10, //Min layer time for slow down (ii)
        PolygonMinTimeContourSlow = 3, //Min polygon time for slow down contours and infill (ii)
        PolygonContourSlowRatio = 0.8f, //Ratio of feed for contours when polygon is slow down(ii)

        MinSpeedLimit = 1200, /// Minimum print speed

        /// General printout parameters
        ShiftToGenerateTop = 0.3f, //shift to generate top model (ii bcx(0.15, 0.28, 0.24)) mm
        ShiftToGenerateBottom = 0.08f, //shift to generate bottom model (ii bcx(0.145, 0.31, 0.256)) mm
        ShiftToGenerateBottomDef = 0.2f,
        AvoidHoles = 0, //(value not visible on the front panel) AvoidHoles
        AvoidHolesOffset = 0.4f, //(value not visible on the front panel) AvoidHolesOffset
        LinearAdvanceKFactorModel = 0, //LinearAdvanceKFactorModel (value not visible on the front panel)
        LinearAdvanceKFactorSupport = 0, //LinearAdvanceKFactorSupport (value not visible on the front panel)
        MinContoursSegmentLength = 0.4f, //MinContoursSegmentLength (value not visible on the front panel)
        MinContoursSegmentFeedRatio = 1.21f,


        // scaling (value not visible on the front panel). Had to replace original files to use those constants
        ModelAutoScaleFactorX = 100, //(85/10*8.5)
        ModelAutoScaleFactorY = 100, //(101/10*10.1)
        ModelAutoScaleFactorZ = 100, //(121.5/10*12.15)

        /// Temperature
        TempExtruder = 250, //W ustawieniach slicin, musimy mieć możliwość wpisania temperatury dyszy
        SupportTempExtruder = 0, // zero znaczy, że nie miesza się
        TempBed = 80,

        /// Fans
        FiltrationFanSpeed = 0f, // optional 0 - 100
        VT_FanSpeed = 100, //opcjonalne 0-100, jeśli żadne jest podane to 100
        VB_FanSpeed = 100, //opcjonalne 0-100, jeśli żadne jest podane to 100
        FL_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane
        SG_SS_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane 
        BR_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane
        Raft_FanSpeed = 0, //opcjonalne 0-100, 0 jeśli niepodane
        AutofanMinTime = 10,
        AutofanMaxTime = 45,
        AutofanMinTimeSpeed = 100, //opcjonalne 0-100, 100 jeśli żadne jest podane to 100, muszą być oba obecne
        AutofanMaxTimeSpeed = 40, ///opcjonalne 0-100, 40  jeśli niepodane
        AutofanFixedEnabled = true,
        AutofanFixedSpeed = 100,
        VDB_FanSpeed = 0, //opcjonalne 0-100, 0 jeśli niepodane
        VDT_FanSpeed = 100, //opcjonalne 0-100, 100 jeśli niepodane

        /// Constraints
        SL_ContourQuantity = 3, //W ilu wiązankach ma się drukować kontur, minimum 3
        SL_PrintContoursFromOutside = true, //dodatkowo opcja drukowania konturów od zewnątrz do wewnątrz(zamiast zawsze od wewnątrz do zewnątrz), true-na zewnątrz, false-do wewnątrz
        SL_ContourFeed = 0.0216f, /// Contour feed and speed
        SL_ContourSpeed = 1500,

        //Ob values / Compensation setting / Compensate dimensions
        // Phrase 'Shrinkage compensation' means moving a little shell outside. Should be named Offset
        SL_ContourOffset = 0.22f, //ii, Contour shift
        ShrinkageCompensation = 0.22f, //ii, Shrinkage compensation
        SL_InnerContourFeed = 0.0189f, /// Inner contour feed 
        SL_InnerContourSpeed = 1500,
        SL_InnerContourOffset = 0.44f, //ii, Inner contour shift or 'NozzleDiameterModel'
                                       // Overhanging contours / Overcuts / Prevent backward movement
        SL_OverhangingContourShift = 0.150f, //ii, Overhanging contours shift
        SL_OverhangingContoursFeedRatio = 0.97f, //ii,  bcx(0, 1, 0.97), Overhanging contours feed ratio
                                                 // Upper limit of the bottom contour / Bottom contour layers
        SL_BottomContourShift = 0.37f, //ii, Bottom contour shift
        SL_BottomContourFeedRatio = 0.9f, //ii, Bottom contour feed ratio

        // Expert settings
        NozzleOffsetHole = 0.24f, //ii, Nozzle offset hole

        /// Normal infill
        VDB_InfillFeed = 0.0189f, /// Infill feed, infill speed and infill step
        VDB_InfillSpeed = 4800,
        VDB_InfillIncrement = 0.440f, //ii, VDB_InfillIncrement, mm
        VDB_InfillOffset = 0.0f, //or ShrinkageCompensation
        VDB_InfillRotate = 45f, //22 Rotation of infill lines 
        VDB_InfillConnectors = true, /// Snake paths or connectors enable
        VDB_PrintContour = true, //Optional, can be skipped for purpose of compatibility with other print modes
        VDB_ContourFeed = 0.0189f, /// Contour feed - 
        VDB_ContourSpeed = 3600, /// Contour speed - 
        VDB_ContourOffset = 0.2380f, /// Contour shift - 
        VDB_Enlarge = 2f, //efficiency  Enlarge

        /// Normal infill / VDT
        VDT_InfillFeed = 0.0340f, /// Infill feed, infill speed and infill step
        VDT_InfillSpeed = 4200,
        VDT_InfillIncrement = 0.8f, //ii, VDT_InfillIncrement, mm
        VDT_InfillOffset = 0.14f, //or ShrinkageCompensation added to VT_InfillOffset
        VDT_InfillRotate = 45f, //Infill surface rotation (Should be bcx(0, 90, 45)) 
        VDT_InfillConnectors = true, //Snake paths or connectors enable

        /// Complete feed infill
        VT_InfillFeed = 0.0189f, /// Infill feed, infill speed and infill step
        VT_InfillSpeed = 3600,
        VT_InfillIncrement = 0.44f, //infill doesn't depend on layer height
        VT_InfillOffset = 0.0952f,
        VT_InfillRotate = 45, //Infill surface rotation. (Defined in MelvidorSlicingParams) (Should be bcx(0, 90, 45)) 

        VT_InfillConnectors = true, //Snake paths or connectors enable
        VT_Enlarge = 2f, //efficiency  Enlarge

        ///Top Counts
        VT_Quantity = 4, //Ilość warstw wiązanek wypełniających 
        VT_SurfaceQuantity = 2, //Ilość warstw po których drukuje wiązanki wypełniające

        VT_InfillSmallMinWidth = 0.099f, //SmallMinWidth (Should be bcx(0.09, 0.24, 0.099))
        VT_InfillSmallMinLength = 1f, //infill not exist!

        /// Complete infill
        VB_InfillFeed = 0.0157f, /// Infill feed, infill speed and infill step
        VB_InfillSpeed = 2400,
        VB_InfillIncrement = 0.540f, //ii, VT_InfillIncrement, mm
        VB_InfillOffset = 0.0f, //or ShrinkageCompensation
        VB_InfillRotate = 60f + 15f, //Infill surface rotation. Should be defined in MelvidorSlicingParams
        VB_InfillConnectors = true, //Snake paths or connectors enable
        VB_Enlarge = 2f, //efficiency  Enlarge

        //Bottom Counts
        VB_Quantity = 3, //Ilość warstw wiązanek wypełniających
        VB_SurfaceQuantity = 1, //Ilość warstw po których drukuje wiązanki wypełniające

        //Horizontal surfaces
        VS_Enable = true,


        ///Horizontal surface smalls
        VS_MinSmallWidth = 0.099f,
        VS_MinSmallFeed = 0.0056f,
        VS_MaxSmallWidth = 0.88f,
        VS_MaxSmallFeed = 0.0424f,
        VS_MinOneLineWidth = 0.3f, //od tej grubości wypełnienie małym ekstruderem z podaniem 1 lini
        VS_MinSnakeLength = 0.6f, //od tej szerokości szukaj snake'y wewnątrz wielkości większe od MaxSmallWidth
        VS_Old_Increment = 0.4f,
        VS_Old_Offset = 0.18f,
        VS_Old_MinSegmentLength = 0.2f,
        VS_Old_Feed = 0.0193f,

        /// Horizontal surface smalls / bottom    MinSmallFeed = 0.00970f is better, but very bad as middle layer
        VBS_MinSmallWidth = 0.099f,
        VBS_MinSmallFeed = 0.07f,
        VBS_MaxSmallWidth = 0.88f,
        VBS_MaxSmallFeed = 0.0282f,

        /// Horizontal surface smalls / top   MinSmallFeed = 0.0182f is better, but very bad as middle layer
        VTS_MinSmallWidth = 0.099f,
        VTS_MinSmallFeed = 0.0056f,
        VTS_MaxSmallWidth = 0.88f,
        VTS_MaxSmallFeed = 0.0523f,

        ///Support infill
        IV_InfillFeed = 0.0257f, /// Infill feed, infill speed and infill step
        IV_InfillSpeed = 5400,
        IV_InfillIncrement = 0f, //or 0.8f µm or 1.4f 
        IV_InfillOffset = 0.17f, //offset or ShrinkageCompensation.
        IV_InfillRotate = 45, //22 Rotation of infill lines (Should be bcx(0, 30, 15))
        IV_InfillConnectors = true, //Support connections
        IV_InfillStartAdd = 0f, //add to start and end position.  It removes skinny looking end of infill and top of support
        IV_InfillEndAdd = 0f,

        ///First layer
        EnableFirstLayer = true,
        FL_ContourFeed = 0.0164f, /// Contour feed - 
        FL_ContourSpeed = 2400, /// Contour speed - 
        FL_InnerContourOffset = 0.44f, /// Inner contour shift - 
        FL_InfillFeed = 0.0164f, /// Infill feed - 
        FL_InfillSpeed = 2400, /// Infill feed - 
        FL_InfillIncrement = 0.6f, /// Infill step 
        FL_InfillOffset = 0.0f, /// Infill shift - 

        FL_SecondLayerLower = 0.025f, //opcja bez raftu, Zmienić tylko dla Second layer na dolną granicę. Może być zerem

        FL_SupportFeed = 0.0157f, // Contour feed for supporting structures
        FL_InfillIncrementSupportRatio = 1.75f, //infill speed for supporting structures, so supports are a bit denser

        FL_ModelSpace = 0.1f, //first layer space above model if FirstLayer enabled. Space above supports if FirstLayerNoRaft disabled

        EnableFirstLayerNoRaft = true, //opcja bez raftu
        FLNR_ContourFeed = 0.0131f, //opcja bez raftu, Warstwa first bez raftu/ Kontury
        FLNR_ContourSpeed = 2400, //opcja bez raftu,
        FLNR_InnerContourOffset = 0.44f, //opcja bez raftu, When empty parameter is used then take FL_InnerContourOffset /// Inner contour shift - 
        FLNR_InfillFeed = 0.0131f, ///opcja bez raftu, When empty parameter is used then take FL_InfillFeed
        FLNR_InfillSpeed = 2400, ///Opcja bez raftu, When empty parameter is used then take FL_InfillSpeed
        FLNR_InfillIncrement = 0.6f, ///opcja bez raftu, When empty parameter is used then take FL_InfillIncrement
        FLNR_InfillOffset = 0.2f, ///opcja bez raftu, When empty parameter is used then take FL_InfillOffset.
        FLNR_SupportFeed = 0.0094f, // Contour feed for supporting structures
                                    //// FRONT PANEL NOT VISIBLE 
        SB_Feed = 0.0147f, // f1, f2
        SB_Speed = 6000,
        SB_InfillIncrement = 2.5f, // ii1,ii2
        SB_InfillOffset = 0.5f,  // io1, io2
        SB_InfillRotate = 165, // ia1,  ia2
        SB_PyramidArea = 20,  // pa
        SB_PyramidAngle = 60,  // pa
        SB_HorizontalSpace = 0.6f, // hs
        SB_HorizontalSpaceOverhang = 0.4f, // hso
        SB_VerticalSpaceTop = 1, // vst
        SB_VerticalSpaceBottom = 0,  // vsb
        SB_DefaultAngle = 30, // sda
        SB_MinWidth = 0.8f,  // smbw
        SB_MinArea = 1, // smba,
        SB_MaxUnsupportedOverhangShift = 0.51f, // muos
                                                //// END OF FRONT PANEL NOT VISIBLE 
                                                /// Grid support
        SG_InfillFeed = 0.06f, /// Infill feed, infill speed and infill step
        SG_InfillSpeed = 3600,
        SG_InfillIncrement = 1.2f, //µm
        SG_InfillOffset = 0.2f, // offset or ShrinkageCompensation
        SG_InfillRotate = 75, //Should be bcx(0, 30, 15)
        SG_EatSupportBase = 0.2f, //bite support base
        SG_Quantity = 1,
        //Support solid
        SS_InfillFeed = 0.0189f, /// Infill feed, infill speed and infill step
        SS_InfillSpeed = 3600,
        SS_InfillIncrement = 0.440f, //    VDT_InfillIncrement, mm
        SS_InfillOffset = 0f, //or ShrinkageCompensation
        SS_InfillRotate = 30, //22 Rotation of infill lines (Should be bcx(0, 30, 15))
        SS_PrintContour = true, //Optional, can be skipped for purpose of compatibility with other print modes
        SS_ContourFeed = 0.0189f, /// Contour feed - 
        SS_ContourSpeed = 3600, /// Contour speed - 
        SS_ContourOffset = 0.2f, /// Contour shift - 
        SS_ContourQuantity = 1,
        SS_Enlarge = 2f,
        //Support solid
        SS_Flood = 0.80f, //SS_FillSurface
        SS_Quantity = 3,

        SS_SmallMinFeed = 0.01f,
        SS_SmallMaxFeed = 0.0189f,
        SS_SmallMinWidth = 0.149f,
        SS_SmallMaxWidth = 0.44f,
        SS_EatSupportBase = 0.2f, //bite support base
        SS_EatSupportGrid = 0.2f, //bite grid
        SS_AntiWarpingRing_Enable = false, //eliminate grid warping

        SBT_Enabled = false,

        /// Bridges
        EnableBridge = true,
        BR_MaxLength = 31,
        BR_InfillFeed = 0.0367f, /// Bridges infill feed 
        BR_InfillSpeed = 300, /// Infill speed 
        BR_InfillIncrement = 0.335f, /// Infill step 
        BR_Offset = 0.4520f, //Ob values, that these are line positions
        BR_Enlarge = 0.7232f, //efficiency  Enlarge  0.05(0.2/2/2)

        BR_BridgeContourFeedRatio = 1.5f,
        BR_BridgeContourSpeed = 1500,

        BR_BridgeSmallFeedRatio = 1.0f,
        BR_BridgeSmallSpeed = 1200,

        /// Raft
        EnableRaft = true,
        RaftBaseDoubleContour = true,
        RB_Feed = 0.300f, /// BaseFeed, BaseSpeed, BaseIncrement, BaseOffset and BaseInfillRotate
        RB_Speed = 1200,
        RB_Increment = 4f,
        RB_Offsets = 1.3f,
        RB_InfillRotate = 0f,
        RB_RG_Enlarge = 5f,

        RB_Height = 0.25f,

        RB_CleaningLineLength = 60f,
        //raft without new base
        RB_RaftDefaultHeight = 0.2f,
        R2_Feed = 0.07f, /// Raft2Feed, Raft2Speed, Raft2Quantity
        R2_Speed = 6000,
        R2_Quantity = 1,

        RG_Feed = 0.05f, /// RaftGridFeed and RaftGridSpeed, RaftIncrement / Increment between grid lines, RaftGridInfillRotate
        RG_Speed = 5400,
        RG_Increment = 1.0f,
        RG_InfillRotate = 90f,
        RG_Quantity = 1,
        RS_Feed = 0.033f, /// Surface feed and surface speed, RaftSurfaceIncrement, RaftSurfaceInfillRotate and RaftSurfaceEnlarge
        RS_Speed = 6000,
        RS_Increment = 0.4f,
        RS_InfillRotate = 10f,
        RS_Enlarge = 5f,
        RS_Quantity = 2,
        BRM_Feed = 0.05f, /// Break line feed and speed, break line amount, break line increment / 'Grid lines increment' for break lines, break line offset
        BRM_Speed = 4800,
        BRM_Increment = 0.4f,
        BRM_Offset = 0.25f,
        BRM_Quantity = 2,

        /// Retractions
        R_IdleMoveSpeed = 12000, //Speed for travel moves only
        R_MinLength = 2f, //distance for shorter moves will not be extended with retract anymore
        R_ForceRetractionOnLayerChange = true, //SET retractions on layer change or calculate based on distance
        R_Back = 0.8f, /// Retraction length (mm) and speed (mm/min) durring standard move
        R_BackSpeed = 2200,
        R_Forward = 0.8f, /// Forward retraction length (mm) and speed (mm/min) durring standard move
        R_ForwardSpeed = 2200,
        R_BackSupport = 0f, /// Retraction length (mm) and speed (mm/min) durring move in support
        R_BackSupportSpeed = 0,
        R_ForwardSupport = 0f, /// Forward retraction length (mm) and speed (mm/min) durring standard move
        R_ForwardSupportSpeed = 0,

        R_ForwardWasteTower = 0.8f, /// Forward retraction length during waste tower change
        R_ForwardSupportWasteTower = 0f, /// Forward retraction length during support waste tower change, might be set to 0 as well

        R_LongJump = 0f, /// Retraction length (mm) and speed (mm/min) durring Long Jump move
        R_LongJumpAdd = 0f,
        R_ForwardIdle = 0f, //extra backretraction during idle move - C5V End of print extruder retraction      
        /// Maximum segment length for adding z lift
        R_LiftZEnable = true,
        R_LiftZMinLength = 5f, //distance for moves being extended with additional z lift
        R_LiftZHeight = 0.2f,
        R_JumpLiftZ = 0f,
        SeamZigZag = 0.25f, //ii, Seam zigzag, cannot be combined with Seam double

        /// Contour entrance and exit parameters
        ContourEntranceLength = 0.4f, // length of contour entrance [mm] values below 0.01 indicates no entrance is to be generated
        ContourEntranceFeed = 0f, // feed of contour entrance [mm]
        ContourExitLength = 0.4f, // feed of contour exit [mm]
        ContourExitFeed = 0f, // feed of contour exit [mm]

        CutContour = 0.16f,
        CutContourStart = 0.16f,
        CutContourSecond = 0.08f, // To create narrow contours in some special cases,
        CutContourSecondStart = 0.08f,
        CutContourSupport = 0.16f,
        CutContourSupportStart = 0.16f,
        SeamAvoidOverhangsShift = 0.085f, //if the Start and End is inside model, it should not find a place being sticking out from model
        CutInfillPushContoursEnabled = false, // Optional, may not be used for compatibility with legacy slicers 

        /// Extruders set
        ES_ExtruderNrModel = 0,
        ES_ExtruderNrSupport = 0,
        ES_ExtruderNrRaftLastGrid = 0,
        ES_ExtruderNrRaftSurface = 0,
        ES_ExtruderNrRaft = 0,

        ES_CoolingTower = false,
        ES_WasteTowerSizeX = 40,
        ES_WasteTowerSizeY = 16,
        ES_WasteTowerCenterX = 175,
        ES_WasteTowerCenterY = 187,
        ES_WasteTowerOffset = 0.44f,
        ES_WasteTowerSpeedModel = 2000,
        ES_WasteTowerSpeedSupport = 2000,
        ES_WasteTowerFeedModel = 0.0216f,
        ES_WasteTowerFeedSupport = 0.0216f,
        SliceThickness = .1f,
        NozzleDiameter = .4f,
        
    };
}


    }
}
