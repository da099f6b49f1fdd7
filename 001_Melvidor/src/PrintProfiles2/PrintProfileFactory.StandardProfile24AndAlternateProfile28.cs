/*
 * Builds two fixed print-setting profiles as fresh Melvidor.Configuration.Configuration objects.
 * Each static method runs the parameterless constructor and then sets a long list of members from
 * literal values: slicing and simplification limits, temperatures, fan speeds, contours, infill,
 * first layer, support, bridges, raft, retraction, seams and extruder selection. Nothing is read
 * from input or shared between calls. Each call returns a new object, so a caller can change the
 * result without affecting later calls. The two methods assign the same values entry for entry, so
 * a change meant for both must be made in both places.
 */
namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration for the standard profile. The method is static on the
        /// partial factory, so no factory instance is needed and no state carries over between
        /// calls. In the object initializer the constructor runs first and the assignments follow
        /// in written order. Any member not named here keeps whatever the constructor leaves in it.
        /// Values with an F suffix are float literals and the others are integer literals. Each
        /// value is written out on its own and none is computed from another, so editing one
        /// setting never updates a related one.
        /// </summary>
        public static Melvidor.Configuration.Configuration
            CreateStandardProfile24()
        {
            // Related values are set independently here. SL_InnerContourOffset is 0.44, twice
            // SL_ContourOffset at 0.22, and ShrinkageCompensation and SL_OverhangingContourShift
            // also repeat 0.22. Likewise, SS_SmallMaxFeed and SS_ContourFeed both equal
            // SS_InfillFeed at 0.0553. R_Back and R_Forward are both 1.5 at speed 2400, so a
            // retraction is undone by the same length. If one of these numbers changes, its
            // partners must be checked by hand. NozzleDiameter at 0.4 and SliceThickness at 0.3
            // are set last, after every setting that shares their scale.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05F,
                InfillMinimalSnakeLength = 0.2F,
                SimplifyPolygonModel = 0.00625F,
                SimplifyPolygonSupport = 0.0625F,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3F,
                PolygonContourSlowRatio = 1F,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3F,
                ShiftToGenerateBottom = 0.08F,
                ShiftToGenerateBottomDef = 0.3F,

                AvoidHoles = 0.0F,
                AvoidHolesOffset = 0.4F,

                LinearAdvanceKFactorModel = 0.0F,
                LinearAdvanceKFactorSupport = 0.0F,

                MinContoursSegmentLength = 0.3F,
                MinContoursSegmentFeedRatio = 1F,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 60,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 60,

                FiltrationFanSpeed = 0,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.0533F,
                SL_ContourSpeed = 1000,
                SL_ContourOffset = 0.22F,

                ShrinkageCompensation = 0.22F,

                SL_InnerContourFeed = 0.0508F,
                SL_InnerContourSpeed = 1000,
                SL_InnerContourOffset = 0.44F,
                SL_OverhangingContourShift = 0.22F,
                SL_OverhangingContoursFeedRatio = 1.25F,

                SL_BottomContourShift = 0.88F,
                SL_BottomContourFeedRatio = 1.05F,

                NozzleOffsetHole = 0.26F,

                VDB_InfillFeed = 0.0768F,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.5F,
                VDB_InfillOffset = 0F,
                VDB_InfillRotate = 45F,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0768F,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.33F,

                VDB_Enlarge = 2F,

                VDT_InfillFeed = 0.0518F,
                VDT_InfillSpeed = 2400,
                VDT_InfillIncrement = 0.8F,
                VDT_InfillOffset = 0.2F,
                VDT_InfillRotate = 45F,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0503F,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.4F,
                VT_InfillOffset = 0.12F,
                VT_InfillRotate = 45F,
                VT_InfillConnectors = true,
                VT_Enlarge = 2F,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,

                VT_InfillSmallMinWidth = 0.099F,
                VT_InfillSmallMinLength = 1F,

                VB_InfillFeed = 0.0568F,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.55F,
                VB_InfillOffset = 0F,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2F,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099F,
                VS_MinSmallFeed = 0.001F,
                VS_MaxSmallWidth = 0.88F,
                VS_MaxSmallFeed = 0.1017F,
                VS_MinOneLineWidth = 0.3F,
                VS_MinSnakeLength = 0.6F,
                VS_Old_Increment = 0.4F,
                VS_Old_Offset = 0.18F,
                VS_Old_MinSegmentLength = 0.2F,
                VS_Old_Feed = 0.0462F,

                VBS_MinSmallWidth = 0.099F,
                VBS_MinSmallFeed = 0.047F,
                VBS_MaxSmallWidth = 0.88F,
                VBS_MaxSmallFeed = 0.0553F,
                VTS_MinSmallWidth = 0.099F,
                VTS_MinSmallFeed = 0.0098F,
                VTS_MaxSmallWidth = 0.88F,
                VTS_MaxSmallFeed = 0.1117F,

                IV_InfillFeed = 0.0718F,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1F,
                IV_InfillOffset = 0.17F,
                IV_InfillRotate = 45F,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0F,
                IV_InfillEndAdd = 0F,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0508F,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.4F,
                FL_InfillFeed = 0.0508F,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.55F,
                FL_InfillOffset = 0F,
                FL_SecondLayerLower = 0.075F,
                FL_SupportFeed = 0.0598F,
                FL_InfillIncrementSupportRatio = 1.5F,
                FL_ModelSpace = 0.3F,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0407F,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.4F,
                FLNR_InfillFeed = 0.0407F,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.55F,
                FLNR_InfillOffset = 0.2F,
                FLNR_SupportFeed = 0.0359F,

                SB_Feed = 0.0419F,
                SB_Speed = 4800,
                SB_InfillIncrement = 3.5F,
                SB_InfillOffset = 0.5F,
                SB_InfillRotate = 165F,
                SB_PyramidArea = 20,
                SB_PyramidAngle = 60F,
                SB_HorizontalSpace = 0.6F,
                SB_HorizontalSpaceOverhang = 0.45F,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 45F,
                SB_MinWidth = 0.8F,
                SB_MinArea = 1F,
                SB_MaxUnsupportedOverhangShift = 0.59F,

                SG_InfillFeed = 0.0543F,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.6F,
                SG_InfillOffset = 0.2F,
                SG_InfillRotate = 75F,
                SG_EatSupportBase = 0.2F,
                SG_Quantity = 2,

                SS_InfillFeed = 0.0553F,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.44F,
                SS_InfillOffset = 0F,
                SS_InfillRotate = 30F,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0553F,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2F,
                SS_ContourQuantity = 1,

                SS_ContourOffsetOverhang = 0.44F,

                SS_Enlarge = 2F,
                SS_Flood = 0.8F,
                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01F,
                SS_SmallMaxFeed = 0.0553F,
                SS_SmallMinWidth = 0.149F,
                SS_SmallMaxWidth = 0.44F,

                SS_EatSupportBase = 0.2F,
                SS_EatSupportGrid = 0.2F,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.0508F,
                BR_InfillSpeed = 1000,
                BR_InfillIncrement = 0.38F,
                BR_Offset = 0.236F,
                BR_Enlarge = 0.3776F,
                BR_BridgeContourFeedRatio = 1F,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1F,
                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3F,
                RB_Speed = 900,
                RB_Increment = 4,
                RB_Offsets = 1.3F,
                RB_InfillRotate = 0F,
                RB_RG_Enlarge = 9F,
                RB_Height = 0.25F,
                RB_CleaningLineLength = 60F,

                RB_RaftDefaultHeight = 0.2F,

                R2_Feed = 0.07F,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05F,
                RG_Speed = 3600,
                RG_Increment = 1,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.0345F,
                RS_Speed = 4800,
                RS_Increment = 0.4F,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,
                RS_Quantity = 3,

                BRM_Feed = 0.05F,
                BRM_Speed = 3600,
                BRM_Increment = 0.4F,
                BRM_Offset = 0.25F,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.5F,
                R_BackSpeed = 2400,
                R_Forward = 1.5F,
                R_ForwardSpeed = 2400,
                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0F,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.5F,
                R_ForwardSupportWasteTower = 0.0F,
                R_LongJump = 0F,
                R_LongJumpAdd = 0F,
                R_ForwardIdle = 0F,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2F,
                R_LiftZHeight = 0.2F,
                R_JumpLiftZ = 0F,
                SeamZigZag = 0.25F,
                ContourEntranceLength = 0.3F,
                ContourEntranceFeed = 0,
                ContourExitLength = 0.3F,
                ContourExitFeed = 0,

                CutContour = 0.16F,
                CutContourStart = 0.16F,

                CutContourSecond = 0.08F,
                CutContourSecondStart = 0.08F,

                CutContourSupport = 0.16F,
                CutContourSupportStart = 0.16F,

                SeamAvoidOverhangsShift = 0.085F,

                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 275,
                ES_WasteTowerCenterY = 287,
                ES_WasteTowerOffset = 0.44F,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0533F,
                ES_WasteTowerFeedSupport = 0.0533F,

                SliceThickness = 0.3F,
                NozzleDiameter = 0.4F,
            };
        }



        /// <summary>
        /// Returns a new Configuration for the alternate profile. The build works the same way as
        /// CreateStandardProfile24: the constructor runs, then a flat object initializer assigns
        /// literals in order. There are no parameters, branches or failure paths, so the only
        /// result is the populated object. Every assignment shown matches CreateStandardProfile24
        /// in name, order and value. As written, the two profiles produce equal settings. A value
        /// meant to set this profile apart has to be changed here, and a value meant to change both
        /// has to be edited in both methods.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile28()
        {
            // The order of settings follows the standard profile exactly, which makes a
            // line-by-line comparison of the two initializers easy. Keep the two in the same order
            // when editing. Groups that share a prefix, such as the VDB, VT, VB, SS, RB or ES
            // entries, sit next to each other, so a setting added to one group belongs beside its
            // neighbours in both methods. ES_WasteTowerCenterX 275 and ES_WasteTowerCenterY 287
            // are fixed numbers. They are not derived from the tower size of 40 by 16 set just
            // before them.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05F,
                InfillMinimalSnakeLength = 0.2F,
                SimplifyPolygonModel = 0.00625F,
                SimplifyPolygonSupport = 0.0625F,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3F,
                PolygonContourSlowRatio = 1F,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3F,
                ShiftToGenerateBottom = 0.08F,
                ShiftToGenerateBottomDef = 0.3F,

                AvoidHoles = 0.0F,
                AvoidHolesOffset = 0.4F,

                LinearAdvanceKFactorModel = 0.0F,
                LinearAdvanceKFactorSupport = 0.0F,

                MinContoursSegmentLength = 0.3F,
                MinContoursSegmentFeedRatio = 1F,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 60,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 60,

                FiltrationFanSpeed = 0,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.0533F,
                SL_ContourSpeed = 1000,
                SL_ContourOffset = 0.22F,

                ShrinkageCompensation = 0.22F,

                SL_InnerContourFeed = 0.0508F,
                SL_InnerContourSpeed = 1000,
                SL_InnerContourOffset = 0.44F,
                SL_OverhangingContourShift = 0.22F,
                SL_OverhangingContoursFeedRatio = 1.25F,

                SL_BottomContourShift = 0.88F,
                SL_BottomContourFeedRatio = 1.05F,

                NozzleOffsetHole = 0.26F,

                VDB_InfillFeed = 0.0768F,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.5F,
                VDB_InfillOffset = 0F,
                VDB_InfillRotate = 45F,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0768F,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.33F,

                VDB_Enlarge = 2F,

                VDT_InfillFeed = 0.0518F,
                VDT_InfillSpeed = 2400,
                VDT_InfillIncrement = 0.8F,
                VDT_InfillOffset = 0.2F,
                VDT_InfillRotate = 45F,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0503F,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.4F,
                VT_InfillOffset = 0.12F,
                VT_InfillRotate = 45F,
                VT_InfillConnectors = true,
                VT_Enlarge = 2F,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,

                VT_InfillSmallMinWidth = 0.099F,
                VT_InfillSmallMinLength = 1F,

                VB_InfillFeed = 0.0568F,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.55F,
                VB_InfillOffset = 0F,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2F,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099F,
                VS_MinSmallFeed = 0.001F,
                VS_MaxSmallWidth = 0.88F,
                VS_MaxSmallFeed = 0.1017F,
                VS_MinOneLineWidth = 0.3F,
                VS_MinSnakeLength = 0.6F,
                VS_Old_Increment = 0.4F,
                VS_Old_Offset = 0.18F,
                VS_Old_MinSegmentLength = 0.2F,
                VS_Old_Feed = 0.0462F,

                VBS_MinSmallWidth = 0.099F,
                VBS_MinSmallFeed = 0.047F,
                VBS_MaxSmallWidth = 0.88F,
                VBS_MaxSmallFeed = 0.0553F,
                VTS_MinSmallWidth = 0.099F,
                VTS_MinSmallFeed = 0.0098F,
                VTS_MaxSmallWidth = 0.88F,
                VTS_MaxSmallFeed = 0.1117F,

                IV_InfillFeed = 0.0718F,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1F,
                IV_InfillOffset = 0.17F,
                IV_InfillRotate = 45F,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0F,
                IV_InfillEndAdd = 0F,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0508F,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.4F,
                FL_InfillFeed = 0.0508F,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.55F,
                FL_InfillOffset = 0F,
                FL_SecondLayerLower = 0.075F,
                FL_SupportFeed = 0.0598F,
                FL_InfillIncrementSupportRatio = 1.5F,
                FL_ModelSpace = 0.3F,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0407F,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.4F,
                FLNR_InfillFeed = 0.0407F,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.55F,
                FLNR_InfillOffset = 0.2F,
                FLNR_SupportFeed = 0.0359F,

                SB_Feed = 0.0419F,
                SB_Speed = 4800,
                SB_InfillIncrement = 3.5F,
                SB_InfillOffset = 0.5F,
                SB_InfillRotate = 165F,
                SB_PyramidArea = 20,
                SB_PyramidAngle = 60F,
                SB_HorizontalSpace = 0.6F,
                SB_HorizontalSpaceOverhang = 0.45F,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 45F,
                SB_MinWidth = 0.8F,
                SB_MinArea = 1F,
                SB_MaxUnsupportedOverhangShift = 0.59F,

                SG_InfillFeed = 0.0543F,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.6F,
                SG_InfillOffset = 0.2F,
                SG_InfillRotate = 75F,
                SG_EatSupportBase = 0.2F,
                SG_Quantity = 2,

                SS_InfillFeed = 0.0553F,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.44F,
                SS_InfillOffset = 0F,
                SS_InfillRotate = 30F,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0553F,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2F,
                SS_ContourQuantity = 1,

                SS_ContourOffsetOverhang = 0.44F,

                SS_Enlarge = 2F,
                SS_Flood = 0.8F,
                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01F,
                SS_SmallMaxFeed = 0.0553F,
                SS_SmallMinWidth = 0.149F,
                SS_SmallMaxWidth = 0.44F,

                SS_EatSupportBase = 0.2F,
                SS_EatSupportGrid = 0.2F,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.0508F,
                BR_InfillSpeed = 1000,
                BR_InfillIncrement = 0.38F,
                BR_Offset = 0.236F,
                BR_Enlarge = 0.3776F,
                BR_BridgeContourFeedRatio = 1F,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1F,
                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3F,
                RB_Speed = 900,
                RB_Increment = 4,
                RB_Offsets = 1.3F,
                RB_InfillRotate = 0F,
                RB_RG_Enlarge = 9F,
                RB_Height = 0.25F,
                RB_CleaningLineLength = 60F,

                RB_RaftDefaultHeight = 0.2F,

                R2_Feed = 0.07F,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05F,
                RG_Speed = 3600,
                RG_Increment = 1,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.0345F,
                RS_Speed = 4800,
                RS_Increment = 0.4F,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,
                RS_Quantity = 3,

                BRM_Feed = 0.05F,
                BRM_Speed = 3600,
                BRM_Increment = 0.4F,
                BRM_Offset = 0.25F,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.5F,
                R_BackSpeed = 2400,
                R_Forward = 1.5F,
                R_ForwardSpeed = 2400,
                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0F,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.5F,
                R_ForwardSupportWasteTower = 0.0F,
                R_LongJump = 0F,
                R_LongJumpAdd = 0F,
                R_ForwardIdle = 0F,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2F,
                R_LiftZHeight = 0.2F,
                R_JumpLiftZ = 0F,
                SeamZigZag = 0.25F,
                ContourEntranceLength = 0.3F,
                ContourEntranceFeed = 0,
                ContourExitLength = 0.3F,
                ContourExitFeed = 0,

                CutContour = 0.16F,
                CutContourStart = 0.16F,

                CutContourSecond = 0.08F,
                CutContourSecondStart = 0.08F,

                CutContourSupport = 0.16F,
                CutContourSupportStart = 0.16F,

                SeamAvoidOverhangsShift = 0.085F,

                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 275,
                ES_WasteTowerCenterY = 287,
                ES_WasteTowerOffset = 0.44F,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0533F,
                ES_WasteTowerFeedSupport = 0.0533F,

                SliceThickness = 0.3F,
                NozzleDiameter = 0.4F,
            };
        }
    }
}
