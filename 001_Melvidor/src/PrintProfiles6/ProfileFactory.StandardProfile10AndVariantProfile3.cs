/*
 * Builds two complete slicer Configuration objects from hard-coded constants, one per static
 * factory method on ProfileFactory. Each method creates a new Configuration, assigns one group of
 * settings after another in the same fixed sequence (general limits, temperatures and fans, shell,
 * dense layers, small features, infill, first layer, support, bridge, raft, retraction, seams,
 * extruder and waste tower, then slice thickness and nozzle diameter) and returns it. The methods
 * share no state, so they can be called in any order and any number of times, and each call yields
 * a separate object. The two profiles assign identical values to every property except
 * IV_InfillIncrement.
 */
namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a fully populated Configuration whose values are all literals. Any property of
        /// Configuration not assigned here keeps whatever the Configuration constructor gives it.
        /// If a new property is added to Configuration, decide whether that default suits this
        /// profile, and check CreateVariantProfile3 as well.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile10()
        {
            // A new instance per call means a caller can change the returned object without
            // affecting later calls to this method or the object built by CreateVariantProfile3.
            Melvidor.Configuration.Configuration config = new Melvidor.Configuration.Configuration();

            // The properties are assigned in the same order as in CreateVariantProfile3, line for
            // line. That keeps the two methods easy to compare side by side when a value is edited
            // in one of them.
            config.InfillMinimalSegmentLength   = 0.05f;
            config.InfillMinimalSnakeLength     = 0.2f;
            // The support simplification value is ten times the model value: 0.0625 against
            // 0.00625.
            config.SimplifyPolygonModel         = 0.00625f;
            config.SimplifyPolygonSupport       = 0.0625f;
            config.LayerMinTimeInfillSlow       = 10;
            config.PolygonMinTimeContourSlow    = 3;
            config.PolygonContourSlowRatio      = 1.25f;
            config.MinSpeedLimit                = 300;
            // ShiftToGenerateBottom is 0.08, while ShiftToGenerateBottomDef equals
            // ShiftToGenerateTop at 0.3. These are three separate properties, so changing one
            // leaves the others untouched.
            config.ShiftToGenerateTop           = 0.3f;
            config.ShiftToGenerateBottom        = 0.08f;
            config.ShiftToGenerateBottomDef     = 0.3f;
            config.AvoidHoles                   = 0;
            config.AvoidHolesOffset             = 0.4f;
            config.LinearAdvanceKFactorModel    = 0;
            config.LinearAdvanceKFactorSupport  = 0;
            config.MinContoursSegmentLength     = 0.4f;
            config.MinContoursSegmentFeedRatio  = 1.2f;
            // All three auto-scale factors are set to the same value of 100, so X, Y and Z are
            // treated alike.
            config.ModelAutoScaleFactorX        = 100;
            config.ModelAutoScaleFactorY        = 100;
            config.ModelAutoScaleFactorZ        = 100;
            // SupportTempExtruder is 0 while TempExtruder is 260. TempBed is 70.
            config.TempExtruder                 = 260;
            config.SupportTempExtruder          = 0;
            config.TempBed                      = 70;
            // The automatic fan pairs map a time of 10 to a speed of 100 and a time of 60 to a
            // speed of 0. AutofanFixedSpeed holds 100 even though AutofanFixedEnabled is false.
            config.AutofanMinTime               = 10;
            config.AutofanMinTimeSpeed          = 100;
            config.AutofanMaxTime               = 60;
            config.AutofanMaxTimeSpeed          = 0;
            config.AutofanFixedEnabled          = false;
            config.AutofanFixedSpeed            = 100;
            // Among the per-group fan speeds, VDB_FanSpeed and Raft_FanSpeed are 0 and the other
            // group speeds are 100. FiltrationFanSpeed is also 0.
            config.FiltrationFanSpeed           = 0;
            config.VDB_FanSpeed                 = 0;
            config.VDT_FanSpeed                 = 100;
            config.VT_FanSpeed                  = 100;
            config.VB_FanSpeed                  = 100;
            config.FL_FanSpeed                  = 100;
            config.SG_SS_FanSpeed               = 100;
            config.BR_FanSpeed                  = 100;
            config.Raft_FanSpeed                = 0;
            // Shell
            config.SL_ContourQuantity           = 3;
            config.SL_PrintContoursFromOutside  = true;
            config.SL_ContourFeed               = 0.0186f;
            config.SL_ContourSpeed              = 1200;
            // The inner contour offset assigned a few lines below, 0.44, is exactly twice this
            // outer offset of 0.22.
            config.SL_ContourOffset             = 0.22f;
            // ShrinkageCompensation is set to the same 0.22 as SL_ContourOffset. It is a separate
            // property, so the two must be kept in step by hand if that match is wanted.
            config.ShrinkageCompensation        = 0.22f;
            // The inner contours reuse the outer contour feed of 0.0186 and speed of 1200.
            config.SL_InnerContourFeed          = 0.0186f;
            config.SL_InnerContourSpeed         = 1200;
            config.SL_InnerContourOffset        = 0.44f;
            // The overhang pair (shift 0.15, ratio 1.35) and the bottom pair (shift 0.37, ratio
            // 0.89) follow, one ratio above 1 and one below.
            config.SL_OverhangingContourShift   = 0.15f;
            config.SL_OverhangingContoursFeedRatio = 1.35f;
            config.SL_BottomContourShift        = 0.37f;
            config.SL_BottomContourFeedRatio    = 0.89f;
            config.NozzleOffsetHole             = 0.24f;            
            // Denser bottom 1
            config.VDB_InfillFeed               = 0.0266f;
            config.VDB_InfillSpeed              = 2400;
            config.VDB_InfillIncrement          = 0.6f;
            config.VDB_InfillOffset             = 0;
            config.VDB_InfillRotate             = 45f;
            config.VDB_InfillConnectors         = true;
            config.VDB_PrintContour             = true;
            config.VDB_ContourFeed              = 0.0266f;
            config.VDB_ContourSpeed             = 2400;
            config.VDB_ContourOffset            = 0.25f;
            config.VDB_Enlarge                  = 2f;            
            // Denser bottom 2
            config.VDT_InfillFeed               = 0.0274f;
            config.VDT_InfillSpeed              = 1200;
            config.VDT_InfillIncrement          = 0.65f;
            config.VDT_InfillOffset             = 0.15f;
            config.VDT_InfillRotate             = 45;
            config.VDT_InfillConnectors         = true;
            // Denser top
            config.VT_InfillFeed                = 0.0156f;
            config.VT_InfillSpeed               = 2000;
            // The increment 0.3785 is the finest spacing of the dense-layer groups, next to 0.5
            // for VB, 0.6 for VDB and 0.65 for VDT. VT_Quantity is 7, of which VT_SurfaceQuantity
            // is 4.
            config.VT_InfillIncrement           = 0.3785f;
            config.VT_InfillOffset              = 0.1f;
            config.VT_InfillRotate              = 45f;
            config.VT_InfillConnectors          = true;
            config.VT_Enlarge                   = 2f;
            config.VT_Quantity                  = 7;
            config.VT_SurfaceQuantity           = 4;
            config.VT_InfillSmallMinLength      = 1;
            // The minimum width of 0.099 recurs in VS_MinSmallWidth, VBS_MinSmallWidth and
            // VTS_MinSmallWidth.
            config.VT_InfillSmallMinWidth       = 0.099f;            
            // Denser bottom
            config.VB_InfillFeed                = 0.0157f;
            config.VB_InfillSpeed               = 1200;
            config.VB_InfillIncrement           = 0.5f;
            config.VB_InfillOffset              = 0;
            // VB uses a rotation of 75, while VDB, VDT and VT all use 45.
            config.VB_InfillRotate              = 75;
            config.VB_InfillConnectors          = true;
            config.VB_Enlarge                   = 2f;
            config.VB_Quantity                  = 4;
            config.VB_SurfaceQuantity           = 1;
            // Model small
            config.VS_Enable                    = true;
            config.VS_MinSmallWidth             = 0.099f;
            config.VS_MinSmallFeed              = 0.0035f;
            config.VS_MaxSmallWidth             = 0.88f;
            config.VS_MaxSmallFeed              = 0.0374f;
            config.VS_MinOneLineWidth           = 0.3f;
            config.VS_MinSnakeLength            = 0.6f;
            config.VS_Old_Increment             = 0.4f;
            config.VS_Old_Offset                = 0.18f;
            config.VS_Old_MinSegmentLength      = 0.2f;
            config.VS_Old_Feed                  = 0.017f;
            // Small dense bottom
            config.VBS_MinSmallWidth            = 0.099f;
            config.VBS_MinSmallFeed             = 0.045f;
            config.VBS_MaxSmallWidth            = 0.88f;
            config.VBS_MaxSmallFeed             = 0.0241f;
            // Small dense top
            config.VTS_MinSmallWidth            = 0.099f;
            config.VTS_MinSmallFeed             = 0.0035f;
            config.VTS_MaxSmallWidth            = 0.88f;
            config.VTS_MaxSmallFeed             = 0.0507f;
            // Infill
            config.IV_InfillFeed                = 0.0257f;
            config.IV_InfillSpeed               = 4200;
            // This increment of 1 is the one value that CreateVariantProfile3 sets differently; it
            // uses 0 there. Every other assignment in the two methods is identical.
            config.IV_InfillIncrement           = 1f;
            config.IV_InfillOffset              = 0.22f;
            config.IV_InfillRotate              = 45f;
            config.IV_InfillConnectors          = true;
            // The start and end additions for infill are both 0.
            config.IV_InfillStartAdd            = 0;
            config.IV_InfillEndAdd              = 0;
            // First layer
            config.EnableFirstLayer             = true;
            config.FL_ContourFeed               = 0.0171f;
            config.FL_ContourSpeed              = 1200;
            config.FL_InnerContourOffset        = 0.44f;
            config.FL_InfillFeed                = 0.0166f;
            config.FL_InfillSpeed               = 900;
            config.FL_InfillIncrement           = 0.5f;
            config.FL_InfillOffset              = 0;
            config.FL_SecondLayerLower          = 0.025f;
            config.FL_SupportFeed               = 0.0236f;
            // FL_InfillIncrementSupportRatio is 1.5, alongside an FL_InfillIncrement of 0.5.
            config.FL_InfillIncrementSupportRatio = 1.5f;
            config.FL_ModelSpace                = 0.1f;            
            // First layer no raft
            config.EnableFirstLayerNoRaft       = true;
            config.FLNR_ContourFeed             = 0.0137f;
            config.FLNR_ContourSpeed            = 1200;
            config.FLNR_InnerContourOffset      = 0.44f;
            config.FLNR_InfillFeed              = 0.0133f;
            config.FLNR_InfillSpeed             = 900;
            config.FLNR_InfillIncrement         = 0.5f;
            config.FLNR_InfillOffset            = 0.2f;
            config.FLNR_SupportFeed             = 0.0141f;
            // Support
            config.SB_Feed                      = 0.0157f;
            config.SB_Speed                     = 4800;
            config.SB_InfillIncrement           = 3;
            config.SB_InfillOffset              = 0.5f;
            config.SB_InfillRotate              = 165;
            config.SB_PyramidArea               = 20f;
            config.SB_PyramidAngle              = 60;
            config.SB_HorizontalSpace           = 0.6f;
            // The horizontal space for overhangs (0.4) is smaller than the general horizontal
            // space (0.6).
            config.SB_HorizontalSpaceOverhang    = 0.4f;
            config.SB_VerticalSpaceTop          = 1;
            config.SB_VerticalSpaceBottom       = 0;
            config.SB_DefaultAngle              = 30f;
            config.SB_MinWidth                  = 0.8f;
            config.SB_MinArea                   = 1f;
            config.SB_MaxUnsupportedOverhangShift = 0.51f;
            // Grid
            config.SG_InfillFeed                = 0.05f;
            config.SG_InfillSpeed               = 4500;
            config.SG_InfillIncrement           = 1.2f;
            config.SG_InfillOffset              = 0.2f;
            config.SG_InfillRotate              = 75;
            // The value 0.2 is repeated in SS_EatSupportBase and SS_EatSupportGrid further down,
            // as three separate properties.
            config.SG_EatSupportBase            = 0.2f;
            config.SG_Quantity                  = 2;
            // Support surface
            config.SS_InfillFeed                = 0.0211f;
            config.SS_InfillSpeed               = 2400;
            config.SS_InfillIncrement           = 0.53f;
            config.SS_InfillOffset              = 0;
            config.SS_InfillRotate              = 30f;
            config.SS_PrintContour              = true;
            config.SS_ContourFeed               = 0.0211f;
            config.SS_ContourSpeed              = 2400;
            config.SS_ContourOffset             = 0.2f;
            config.SS_ContourQuantity           = 1;
            config.SS_Enlarge                   = 2f;
            config.SS_Flood                     = 0.8f;
            config.SS_Quantity                  = 3;
            // SS_SmallMaxFeed equals SS_InfillFeed (0.0211), and SS_SmallMaxWidth equals
            // SS_InfillIncrement (0.53).
            config.SS_SmallMinFeed              = 0.01f;
            config.SS_SmallMaxFeed              = 0.0211f;
            config.SS_SmallMinWidth             = 0.149f;
            config.SS_SmallMaxWidth             = 0.53f;
            config.SS_EatSupportBase            = 0.2f;
            config.SS_EatSupportGrid            = 0.2f;
            // The anti-warping ring and SBT_Enabled are both set to false.
            config.SS_AntiWarpingRing_Enable    = false;
            config.SBT_Enabled                  = false;
            // Bridge
            config.EnableBridge                 = true;
            config.BR_MaxLength                 = 31f;
            config.BR_InfillFeed                = 0.035f;
            // The bridge speeds rise from 600 for infill to 1000 for contours and 1200 for small
            // parts. The small-part feed ratio is 1, while the contour feed ratio is 1.5.
            config.BR_InfillSpeed               = 600;
            config.BR_InfillIncrement           = 0.36f;
            // The offset of 0.432 is 1.2 times BR_InfillIncrement: 0.36 × 1.2 = 0.432.
            config.BR_Offset                    = 0.432f;
            config.BR_Enlarge                   = 0.5f;
            config.BR_BridgeContourFeedRatio    = 1.5f;
            config.BR_BridgeContourSpeed        = 1000;
            config.BR_BridgeSmallFeedRatio      = 1;
            config.BR_BridgeSmallSpeed          = 1200;
            // Raft
            config.EnableRaft                   = true;
            config.RaftBaseDoubleContour        = true;
            config.RB_Feed                      = 0.32f;
            config.RB_Speed                     = 900;
            config.RB_Increment                 = 4;
            config.RB_Offsets                   = 1.3f;
            config.RB_InfillRotate              = 0;
            config.RB_RG_Enlarge                = 9;
            // RB_Height of 0.22 differs from RB_RaftDefaultHeight of 0.2. Both are assigned, so
            // neither is derived from the other.
            config.RB_Height                    = 0.22f;            
            config.RB_CleaningLineLength        = 60;
            config.RB_RaftDefaultHeight         = 0.2f;
            // Second Raft Layer
            config.R2_Feed                      = 0.07f;
            config.R2_Speed                     = 4200;
            config.R2_Quantity                  = 1;
            // Raft grid
            config.RG_Feed                      = 0.05f;
            config.RG_Speed                     = 3600;
            config.RG_Increment                 = 1;
            config.RG_InfillRotate              = 90;
            config.RG_Quantity                  = 2;
            // Raft surface
            config.RS_Feed                      = 0.034f;
            config.RS_Speed                     = 4800;
            config.RS_Increment                 = 0.4f;
            config.RS_InfillRotate              = 10;
            config.RS_Enlarge                   = 5;
            config.RS_Quantity                  = 3;
            // Model raft
            config.BRM_Feed                     = 0.05f;
            config.BRM_Speed                    = 3600;
            config.BRM_Increment                = 0.4f;
            config.BRM_Offset                   = 0.25f;
            config.BRM_Quantity                 = 3;
            // Retraction
            config.R_IdleMoveSpeed              = 12000;
            config.R_MinLength                  = 2;
            config.R_ForceRetractionOnLayerChange = true;
            // Retraction back and forward are symmetric, both 0.8 at 4800. All four support
            // retraction values are 0.
            config.R_Back                       = 0.8f;
            config.R_BackSpeed                  = 4800;
            config.R_Forward                    = 0.8f;
            config.R_ForwardSpeed               = 4800;
            config.R_BackSupport                = 0;
            config.R_BackSupportSpeed           = 0;
            config.R_ForwardSupport             = 0;
            config.R_ForwardSupportSpeed        = 0;
            // R_ForwardWasteTower repeats R_Forward at 0.8, while its support counterpart is 0.
            config.R_ForwardWasteTower          = 0.8f;
            config.R_ForwardSupportWasteTower   = 0;
            config.R_LongJump                   = 0;
            config.R_LongJumpAdd                = 0;
            config.R_ForwardIdle                = 0;
            config.R_LiftZEnable                = true;
            // The minimum length of 2 for lifting Z matches R_MinLength.
            config.R_LiftZMinLength             = 2;
            config.R_LiftZHeight                = 0.2f;
            config.R_JumpLiftZ                  = 0;
            // Others
            config.SeamZigZag                   = 0.25f;
            config.ContourEntranceLength        = 0.4f;
            config.ContourEntranceFeed          = 0;
            config.ContourExitLength            = 0.4f;
            config.ContourExitFeed              = 0;
            // Each cut value equals its Start partner: 0.16 and 0.16, 0.08 and 0.08, then 0.16 and
            // 0.16 for support. The Second pair is half of the first pair.
            config.CutContour                   = 0.16f;
            config.CutContourStart              = 0.16f;
            config.CutContourSecond             = 0.08f;
            config.CutContourSecondStart        = 0.08f;
            config.CutContourSupport            = 0.16f;
            config.CutContourSupportStart       = 0.16f;
            // 0.17f / 2.0f is a constant expression that evaluates to 0.085f.
            config.SeamAvoidOverhangsShift      = 0.17f / 2.0f;
            config.CutInfillPushContoursEnabled = false;
            // Each one extruder config
            config.ES_ExtruderNrModel           = 0;
            config.ES_ExtruderNrSupport         = 0;
            config.ES_ExtruderNrRaftLastGrid    = 0;
            config.ES_ExtruderNrRaftSurface     = 0;
            config.ES_ExtruderNrRaft            = 0;
            // Dual extruder
            config.ES_CoolingTower              = false;
            config.ES_WasteTowerSizeX           = 40;
            config.ES_WasteTowerSizeY           = 16;
            config.ES_WasteTowerCenterX         = 175;
            config.ES_WasteTowerCenterY         = 187;
            config.ES_WasteTowerOffset          = 0.44f;
            config.ES_WasteTowerSpeedModel      = 2000;
            config.ES_WasteTowerSpeedSupport    = 2000;
            config.ES_WasteTowerFeedModel       = 0.0186f;
            config.ES_WasteTowerFeedSupport     = 0.0186f;

            // No line in this method reads a property back; every line only assigns one. Setting
            // these two last therefore does not change any value assigned above them.
            config.SliceThickness               = 0.1f;
            config.NozzleDiameter               = 0.40f;

            return config;
        }

        /// <summary>
        /// Builds a Configuration that matches CreateStandardProfile10 except that
        /// IV_InfillIncrement is 0 instead of 1. The two methods hold separate copies of every
        /// literal, so a shared setting changed in one must also be changed in the other to keep
        /// them in step.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateVariantProfile3()
        {
            // Like the standard profile, each call returns a new object that callers may change
            // freely.
            Melvidor.Configuration.Configuration config = new Melvidor.Configuration.Configuration();

            // From here down, the values follow CreateStandardProfile10 group by group, in the
            // same order.
            config.InfillMinimalSegmentLength = 0.05f;
            config.InfillMinimalSnakeLength = 0.2f;
            config.SimplifyPolygonModel = 0.00625f;
            config.SimplifyPolygonSupport = 0.0625f;
            config.LayerMinTimeInfillSlow = 10;
            config.PolygonMinTimeContourSlow = 3;
            config.PolygonContourSlowRatio = 1.25f;
            config.MinSpeedLimit = 300;
            config.ShiftToGenerateTop = 0.3f;
            config.ShiftToGenerateBottom = 0.08f;
            config.ShiftToGenerateBottomDef = 0.3f;
            config.AvoidHoles = 0;
            config.AvoidHolesOffset = 0.4f;
            config.LinearAdvanceKFactorModel = 0;
            config.LinearAdvanceKFactorSupport = 0;
            config.MinContoursSegmentLength = 0.4f;
            config.MinContoursSegmentFeedRatio = 1.2f;
            config.ModelAutoScaleFactorX = 100;
            config.ModelAutoScaleFactorY = 100;
            config.ModelAutoScaleFactorZ = 100;
            config.TempExtruder = 260;
            config.SupportTempExtruder = 0;
            config.TempBed = 70;
            config.AutofanMinTime = 10;
            config.AutofanMinTimeSpeed = 100;
            config.AutofanMaxTime = 60;
            config.AutofanMaxTimeSpeed = 0;
            config.AutofanFixedEnabled = false;
            config.AutofanFixedSpeed = 100;
            config.FiltrationFanSpeed = 0;
            config.VDB_FanSpeed = 0;
            config.VDT_FanSpeed = 100;
            config.VT_FanSpeed = 100;
            config.VB_FanSpeed = 100;
            config.FL_FanSpeed = 100;
            config.SG_SS_FanSpeed = 100;
            config.BR_FanSpeed = 100;
            config.Raft_FanSpeed = 0;
            // Shell
            config.SL_ContourQuantity = 3;
            config.SL_PrintContoursFromOutside = true;
            config.SL_ContourFeed = 0.0186f;
            config.SL_ContourSpeed = 1200;
            config.SL_ContourOffset = 0.22f;
            config.ShrinkageCompensation = 0.22f;
            config.SL_InnerContourFeed = 0.0186f;
            config.SL_InnerContourSpeed = 1200;
            config.SL_InnerContourOffset = 0.44f;
            config.SL_OverhangingContourShift = 0.15f;
            config.SL_OverhangingContoursFeedRatio = 1.35f;
            config.SL_BottomContourShift = 0.37f;
            config.SL_BottomContourFeedRatio = 0.89f;
            config.NozzleOffsetHole = 0.24f;
            // Denser bottom 1
            config.VDB_InfillFeed = 0.0266f;
            config.VDB_InfillSpeed = 2400;
            config.VDB_InfillIncrement = 0.6f;
            config.VDB_InfillOffset = 0;
            config.VDB_InfillRotate = 45f;
            config.VDB_InfillConnectors = true;
            config.VDB_PrintContour = true;
            config.VDB_ContourFeed = 0.0266f;
            config.VDB_ContourSpeed = 2400;
            config.VDB_ContourOffset = 0.25f;
            config.VDB_Enlarge = 2f;
            // Denser bottom 2
            config.VDT_InfillFeed = 0.0274f;
            config.VDT_InfillSpeed = 1200;
            config.VDT_InfillIncrement = 0.65f;
            config.VDT_InfillOffset = 0.15f;
            config.VDT_InfillRotate = 45;
            config.VDT_InfillConnectors = true;
            // Denser top
            config.VT_InfillFeed = 0.0156f;
            config.VT_InfillSpeed = 2000;
            config.VT_InfillIncrement = 0.3785f;
            config.VT_InfillOffset = 0.1f;
            config.VT_InfillRotate = 45f;
            config.VT_InfillConnectors = true;
            config.VT_Enlarge = 2f;
            config.VT_Quantity = 7;
            config.VT_SurfaceQuantity = 4;
            config.VT_InfillSmallMinLength = 1;
            config.VT_InfillSmallMinWidth = 0.099f;
            // Denser bottom
            config.VB_InfillFeed = 0.0157f;
            config.VB_InfillSpeed = 1200;
            config.VB_InfillIncrement = 0.5f;
            config.VB_InfillOffset = 0;
            config.VB_InfillRotate = 75;
            config.VB_InfillConnectors = true;
            config.VB_Enlarge = 2f;
            config.VB_Quantity = 4;
            config.VB_SurfaceQuantity = 1;
            // Model small
            config.VS_Enable = true;
            config.VS_MinSmallWidth = 0.099f;
            config.VS_MinSmallFeed = 0.0035f;
            config.VS_MaxSmallWidth = 0.88f;
            config.VS_MaxSmallFeed = 0.0374f;
            config.VS_MinOneLineWidth = 0.3f;
            config.VS_MinSnakeLength = 0.6f;
            config.VS_Old_Increment = 0.4f;
            config.VS_Old_Offset = 0.18f;
            config.VS_Old_MinSegmentLength = 0.2f;
            config.VS_Old_Feed = 0.017f;
            // Small dense bottom
            config.VBS_MinSmallWidth = 0.099f;
            config.VBS_MinSmallFeed = 0.045f;
            config.VBS_MaxSmallWidth = 0.88f;
            config.VBS_MaxSmallFeed = 0.0241f;
            // Small dense top
            config.VTS_MinSmallWidth = 0.099f;
            config.VTS_MinSmallFeed = 0.0035f;
            config.VTS_MaxSmallWidth = 0.88f;
            config.VTS_MaxSmallFeed = 0.0507f;
            // Infill
            config.IV_InfillFeed = 0.0257f;
            config.IV_InfillSpeed = 4200;
            // This is the single value that differs between the two profiles: 0 here against 1 in
            // CreateStandardProfile10. The surrounding IV settings (feed 0.0257, speed 4200,
            // offset 0.22, rotation 45) are unchanged.
            config.IV_InfillIncrement = 0.0f;
            config.IV_InfillOffset = 0.22f;
            config.IV_InfillRotate = 45f;
            config.IV_InfillConnectors = true;
            config.IV_InfillStartAdd = 0;
            config.IV_InfillEndAdd = 0;
            // First layer
            config.EnableFirstLayer = true;
            config.FL_ContourFeed = 0.0171f;
            config.FL_ContourSpeed = 1200;
            config.FL_InnerContourOffset = 0.44f;
            config.FL_InfillFeed = 0.0166f;
            config.FL_InfillSpeed = 900;
            config.FL_InfillIncrement = 0.5f;
            config.FL_InfillOffset = 0;
            config.FL_SecondLayerLower = 0.025f;
            config.FL_SupportFeed = 0.0236f;
            config.FL_InfillIncrementSupportRatio = 1.5f;
            config.FL_ModelSpace = 0.1f;
            // First layer no raft
            config.EnableFirstLayerNoRaft = true;
            config.FLNR_ContourFeed = 0.0137f;
            config.FLNR_ContourSpeed = 1200;
            config.FLNR_InnerContourOffset = 0.44f;
            config.FLNR_InfillFeed = 0.0133f;
            config.FLNR_InfillSpeed = 900;
            config.FLNR_InfillIncrement = 0.5f;
            config.FLNR_InfillOffset = 0.2f;
            config.FLNR_SupportFeed = 0.0141f;
            // Support
            config.SB_Feed = 0.0157f;
            config.SB_Speed = 4800;
            config.SB_InfillIncrement = 3;
            config.SB_InfillOffset = 0.5f;
            config.SB_InfillRotate = 165;
            config.SB_PyramidArea = 20f;
            config.SB_PyramidAngle = 60;
            config.SB_HorizontalSpace = 0.6f;
            config.SB_HorizontalSpaceOverhang = 0.4f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_DefaultAngle = 30f;
            config.SB_MinWidth = 0.8f;
            config.SB_MinArea = 1f;
            config.SB_MaxUnsupportedOverhangShift = 0.51f;
            // Grid
            config.SG_InfillFeed = 0.05f;
            config.SG_InfillSpeed = 4500;
            config.SG_InfillIncrement = 1.2f;
            config.SG_InfillOffset = 0.2f;
            config.SG_InfillRotate = 75;
            config.SG_EatSupportBase = 0.2f;
            config.SG_Quantity = 2;
            // Support surface
            config.SS_InfillFeed = 0.0211f;
            config.SS_InfillSpeed = 2400;
            config.SS_InfillIncrement = 0.53f;
            config.SS_InfillOffset = 0;
            config.SS_InfillRotate = 30f;
            config.SS_PrintContour = true;
            config.SS_ContourFeed = 0.0211f;
            config.SS_ContourSpeed = 2400;
            config.SS_ContourOffset = 0.2f;
            config.SS_ContourQuantity = 1;
            config.SS_Enlarge = 2f;
            config.SS_Flood = 0.8f;
            config.SS_Quantity = 3;
            config.SS_SmallMinFeed = 0.01f;
            config.SS_SmallMaxFeed = 0.0211f;
            config.SS_SmallMinWidth = 0.149f;
            config.SS_SmallMaxWidth = 0.53f;
            config.SS_EatSupportBase = 0.2f;
            config.SS_EatSupportGrid = 0.2f;
            config.SS_AntiWarpingRing_Enable = false;
            config.SBT_Enabled = false;
            // Bridge
            config.EnableBridge = true;
            config.BR_MaxLength = 31f;
            config.BR_InfillFeed = 0.035f;
            config.BR_InfillSpeed = 600;
            config.BR_InfillIncrement = 0.36f;
            config.BR_Offset = 0.432f;
            config.BR_Enlarge = 0.5f;
            config.BR_BridgeContourFeedRatio = 1.5f;
            config.BR_BridgeContourSpeed = 1000;
            config.BR_BridgeSmallFeedRatio = 1;
            config.BR_BridgeSmallSpeed = 1200;
            // Raft
            config.EnableRaft = true;
            config.RaftBaseDoubleContour = true;
            config.RB_Feed = 0.32f;
            config.RB_Speed = 900;
            config.RB_Increment = 4;
            config.RB_Offsets = 1.3f;
            config.RB_InfillRotate = 0;
            config.RB_RG_Enlarge = 9;
            config.RB_Height = 0.22f;
            config.RB_CleaningLineLength = 60;
            config.RB_RaftDefaultHeight = 0.2f;
            // Second Raft Layer
            config.R2_Feed = 0.07f;
            config.R2_Speed = 4200;
            config.R2_Quantity = 1;
            // Raft grid
            config.RG_Feed = 0.05f;
            config.RG_Speed = 3600;
            config.RG_Increment = 1;
            config.RG_InfillRotate = 90;
            config.RG_Quantity = 2;
            // Raft surface
            config.RS_Feed = 0.034f;
            config.RS_Speed = 4800;
            config.RS_Increment = 0.4f;
            config.RS_InfillRotate = 10;
            config.RS_Enlarge = 5;
            config.RS_Quantity = 3;
            // Model raft
            config.BRM_Feed = 0.05f;
            config.BRM_Speed = 3600;
            config.BRM_Increment = 0.4f;
            config.BRM_Offset = 0.25f;
            config.BRM_Quantity = 3;
            // Retraction
            config.R_IdleMoveSpeed = 12000;
            config.R_MinLength = 2;
            config.R_ForceRetractionOnLayerChange = true;
            config.R_Back = 0.8f;
            config.R_BackSpeed = 4800;
            config.R_Forward = 0.8f;
            config.R_ForwardSpeed = 4800;
            config.R_BackSupport = 0;
            config.R_BackSupportSpeed = 0;
            config.R_ForwardSupport = 0;
            config.R_ForwardSupportSpeed = 0;
            config.R_ForwardWasteTower = 0.8f;
            config.R_ForwardSupportWasteTower = 0;
            config.R_LongJump = 0;
            config.R_LongJumpAdd = 0;
            config.R_ForwardIdle = 0;
            config.R_LiftZEnable = true;
            config.R_LiftZMinLength = 2;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 0;
            // Others
            config.SeamZigZag = 0.25f;
            config.ContourEntranceLength = 0.4f;
            config.ContourEntranceFeed = 0;
            config.ContourExitLength = 0.4f;
            config.ContourExitFeed = 0;
            config.CutContour = 0.16f;
            config.CutContourStart = 0.16f;
            config.CutContourSecond = 0.08f;
            config.CutContourSecondStart = 0.08f;
            config.CutContourSupport = 0.16f;
            config.CutContourSupportStart = 0.16f;
            // As in the standard profile, this constant expression evaluates to 0.085f.
            config.SeamAvoidOverhangsShift = 0.17f / 2.0f;
            config.CutInfillPushContoursEnabled = false;
            // Each one extruder config
            config.ES_ExtruderNrModel = 0;
            config.ES_ExtruderNrSupport = 0;
            config.ES_ExtruderNrRaftLastGrid = 0;
            config.ES_ExtruderNrRaftSurface = 0;
            config.ES_ExtruderNrRaft = 0;
            // Dual extruder
            config.ES_CoolingTower = false;
            config.ES_WasteTowerSizeX = 40;
            config.ES_WasteTowerSizeY = 16;
            config.ES_WasteTowerCenterX = 175;
            config.ES_WasteTowerCenterY = 187;
            config.ES_WasteTowerOffset = 0.44f;
            config.ES_WasteTowerSpeedModel = 2000;
            config.ES_WasteTowerSpeedSupport = 2000;
            config.ES_WasteTowerFeedModel = 0.0186f;
            config.ES_WasteTowerFeedSupport = 0.0186f;

            config.SliceThickness = 0.1f;
            config.NozzleDiameter = 0.40f;

            // The result differs from CreateStandardProfile10's only in IV_InfillIncrement, so
            // code that compares the two profiles should see one changed property.
            return config;
        }
    }
}
