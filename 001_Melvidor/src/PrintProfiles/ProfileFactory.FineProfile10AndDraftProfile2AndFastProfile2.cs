/*
 * Three static factory methods on the partial ProfileFactory class each build a new
 * Melvidor.Configuration.Configuration and return it. Each fills the object through a single
 * object initializer with literal settings for noise reduction, speed limits, temperatures, fans,
 * model and support paths, raft, retraction, seams, precut and dual-extruder tool changes. The
 * methods take no arguments and share no state, so they can be called in any order. Each call
 * returns a separate instance that the caller can change freely. Any property missing from an
 * initializer keeps whatever value the Configuration class gives it.
 */
using System.Windows.Forms;

namespace PrintProfiles {
    public partial class ProfileFactory {
        /// <summary>
        /// Builds the finest of the three profiles. It differs from the other two mainly in its 0.2
        /// slice thickness (they use 0.3). It also prints more slowly per layer: MinSpeedLimit is
        /// 300 rather than 600 and PolygonContourSlowRatio is 1 rather than 0.6. Its extrusion
        /// feeds are mostly smaller and its infill speeds higher. For example, VD_InfillFeed is
        /// 0.046 at 5500 here, against 0.0743 at 2800 in the draft profile. It keeps seven top
        /// layers (VT_Quantity 7, VT_SurfaceQuantity 4) against six and three in the other two.
        /// </summary>
        static public Melvidor.Configuration.Configuration CreateFineProfile10() {
            // All values here are literals, and nothing links related fields. The purge lengths
            // equal retraction plus forward move: ES_PurgeAfterChangeToModel 20.8 is 20 plus
            // R_Forward 0.8, and ES_PurgeAfterChangeToSupport 22.02 is 20 plus R_ForwardSupport
            // 2.02. The waste-tower forwards repeat R_Forward and R_ForwardSupport. So changing
            // one retraction value means editing its partners by hand, or the sums drift apart.
            // Nothing here checks the "smaller or equal" quantity rules either. Unlike the other
            // two profiles, this one also sets the anti-warping ring layers, offset and width,
            // even though the ring itself is disabled.
            return new Melvidor.Configuration.Configuration() {
                // Noise reduction
                InfillMinimalSegmentLength               = 0.05f,
                InfillMinimalSnakeLength                 = 0.2f,
                SimplifyPolygonModel                     = 0.00625f,
                SimplifyPolygonSupport                   = 0.0625f,
                // Speed limits
                LayerMinTimeInfillSlow                   = 10,
                PolygonMinTimeContourSlow                = 3.0f, //based on extruder hotend
                PolygonContourSlowRatio                  = 1f,
                MinSpeedLimit                            = 300,
                // Quality
                OffsetTopBottomGeneration                = 0.25f,
                PrintInternalContoursFirst               = true,
                // Avoid holes
                AvoidHoles                               = 10f,  //fill holes smaller than area [mm^2]
                AvoidHolesOffset                         = 0.4f, //expand holes before contour generation [mm]
                // Extruder
                LinearAdvanceKFactor                     = 0f,   // 0 to disable
                TempExtruder                             = 210,
                SupportTempExtruder                      = 220,
                TempBed                                  = 40,
                TempChamber                              = 40,
                LowTempModel                             = 90,
                LowTempSupport                           = 90,
                WarmingTimeFromLowTempModel              = 90,
                WarmingTimeFromLowTempSupport            = 90,
                WarmingMarginTimeFromLowTempModel        = 10,  //time added to warming time
                WarmingMarginTimeFromLowTempSupport      = 10,  //time added to warming time
                // Fan
                AutofanMinTime                           = 10f,  //[sec]
                AutofanMinTimeSpeed                      = 100,
                AutofanMaxTime                           = 100.0f,  //[sec]
                AutofanMaxTimeSpeed                      = 60,
                AutofanFixedEnabled                      = true, //When it is enabled then layer time doesn't matter
                AutofanFixedSpeed                        = 100.0f,
                // Fan print stage
                VD_FanSpeed                              = 60,
                VT_FanSpeed                              = 50,
                VB_FanSpeed                              = 0,
                FL_FanSpeed                              = 50,
                SG_SS_FanSpeed                           = 40,
                BR_FanSpeed                              = 80,
                Raft_FanSpeed                            = 0,
                // Speed limits specific for extruder
                SL_ContourFeed                           = 0.0389f,
                SL_ContourSpeed                          = 1200,
                SL_ContourOffset                         = 0.22f,
                // Extrusion model
                ShrinkageCompensation                    = 0.22f,
                NozzleOffsetHole                         = 0.32f,
                // Infill & Contour: Model, Vertical descend
                VD_InfillFeed                            = 0.046f,
                VD_InfillSpeed                           = 5500,
                VD_InfillIncrement                       = 0.8f,
                VD_InfillOffset                          = 0.45f,
                VD_InfillRotate                          = 45f,
                VD_PrintContour                          = true,
                VD_ContourFeed                           = 0.0451f,
                VD_ContourSpeed                          = 5000,
                VD_ContourOffset                         = 0.4f,
                VD_Enlarge                               = 2f,
                // Top surfaces
                VT_InfillFeed                            = 0.029f,
                VT_InfillSpeed                           = 4000,
                VT_InfillIncrement                       = 0.3571f,
                VT_InfillOffset                          = 0.38f,
                VT_InfillRotate                          = 45f,
                VT_PrintContour                          = true,
                VT_ContourFeed                           = 0.0373f,
                VT_ContourSpeed                          = 4000,
                VT_ContourOffset                         = 0.23f,
                VT_Enlarge                               = 2f,
                VT_Quantity                              = 7, //max 125
                VT_SurfaceQuantity                       = 4, //Smaller or equal to VT_Quantity
                // Top surface - Solid fill
                VTS_Feed                                 = 0.0419f,
                VTS_MaxWallThickness                     = 2.23f,
                // Bottom surfaces
                VB_InfillFeed                            = 0.0376f,
                VB_InfillSpeed                           = 3000,
                VB_InfillIncrement                       = 0.51f,
                VB_InfillOffset                          = 0.325f,
                VB_InfillRotate                          = 75f,
                VB_PrintContour                          = true,
                VB_ContourFeed                           = 0.0376f,
                VB_ContourSpeed                          = 3000,
                VB_ContourOffset                         = 0.225f,
                VB_Enlarge                               = 2f,
                VB_Quantity                              = 3,
                VB_SurfaceQuantity                       = 1, //Smaller or equal to VB_Quantity
                // Bottom surface - Solid fill
                VS_Enable                                = true,
                VS_Feed                                  = 0.0254f,
                VS_Speed                                 = 2100,
                VS_Increment                             = 0.4f,
                VS_Offset                                = 0.18f,
                VS_MinSegmentLength                      = 0.2f,
                VS_MinSnakeLength                        = 0.6f,
                VS_MaxWallThickness                      = 3.13f,
                // Infill: Vertical increase
                IV_ContourFeed                           = 0.0332f,
                IV_ContourSpeed                          = 3500,
                IV_ContourOffset                         = 0.47f,
                IV_InfillFeed                            = 0.0561f,
                IV_InfillSpeed                           = 6400,
                IV_InfillIncrement                       = 1f,
                IV_InfillOffset                          = 0.519f,
                IV_InfillRotate                          = 45f,
                IV_PrintSecondContour                    = true,
                IV_SecondContourFeed                     = 0.0357f,
                IV_SecondContourSpeed                    = 6500,
                IV_SecondContourOffset                   = 0.5f,
                // First layer with support only
                EnableFirstLayer                         = false,
                FL_ContourFeed                           = 0.042f,
                FL_ContourSpeed                          = 1500,
                FL_InfillFeed                            = 0.0373f,
                FL_InfillSpeed                           = 1800,
                FL_InfillIncrement                       = 0.5f,
                FL_InfillOffset                          = 0f,
                FL_SecondLayerLower                      = 0.05f,
                FL_SupportFeed                           = 0.0404f,
                FL_ModelSpace                            = 0f, //Greater value than 0 enables first layer with space between model and support
                // First layer with support only and object without raft
                EnableFirstLayerNoRaft                   = true,
                FLNR_ContourFeed                         = 0.0294f,
                FLNR_ContourSpeed                        = 1500,
                FLNR_InfillFeed                          = 0.0298f,
                FLNR_InfillSpeed                         = 1800,
                FLNR_InfillIncrement                     = 0.5f,
                FLNR_InfillOffset                        = 0f,
                FLNR_SupportFeed                         = 0.0242f,
                // Support including support bottom
                SB_Feed                                  = 0.0263f,
                SB_Speed                                 = 3500,
                SB_InfillIncrement                       = 5f,
                SB_InfillOffset                          = 0.5f,
                SB_InfillRotate                          = 165f,
                SB_PyramidArea                           = 12f,
                SB_PyramidAngle                          = 60f,
                SB_HorizontalSpace                       = 0.6f,
                SB_VerticalSpaceTop                      = 0,
                SB_VerticalSpaceBottom                   = 0,
                SB_DefaultAngle                          = 45f,
                // Support Grid & Solid
                SG_InfillFeed                            = 0.0576f,
                SG_InfillSpeed                           = 3500,
                SG_InfillIncrement                       = 0.936f,
                SG_InfillOffset                          = 0.2f,
                SG_InfillRotate                          = 75f,
                SG_EatSupportBase                        = 0.2f,
                SG_Quantity                              = 1,
                // Support Standard & Touching in one parameter set
                SS_InfillFeed                            = 0.0322f,
                SS_InfillSpeed                           = 3500,
                SS_InfillIncrement                       = 0.405f,
                SS_InfillOffset                          = 0.26f,
                SS_InfillRotate                          = 30f,
                SS_PrintContour                          = true,
                SS_ContourFeed                           = 0.0373f,
                SS_ContourSpeed                          = 3500,
                SS_ContourOffset                         = 0.2f,
                SS_Enlarge                               = 2f,
                SS_Flood                                 = 2f, //varies
                SS_Quantity                              = 3,
                SS_EatSupportBase                        = 0.2f,
                SS_EatSupportGrid                        = 0.2f,
                // Anti warping ring from supports
                SS_AntiWarpingRing_Enable                = false,
                SS_AntiWarpingRing_Layers                = 3,
                SS_AntiWarpingRing_Offset                = 0.5f,
                SS_AntiWarpingRing_Width                 = 0.96f, //varies
                // Support bottom
                SBT_InfillFeed                           = 0.033f,
                SBT_InfillSpeed                          = 2000,
                SBT_InfillIncrement                      = 0.4f,
                SBT_InfillOffset                         = 0.2f,
                SBT_InfillRotate                         = 45f,
                SBT_Flood                                = 1f,
                // Bridges
                EnableBridge                             = false,
                BR_MaxLength                             = 20f, //Bigger bridges are blocked. Value 0 free unlimited bridges.
                BR_InfillFeed                            = 0.0592f,
                BR_InfillSpeed                           = 3000,
                BR_InfillIncrement                       = 0.8f,
                BR_Offset                                = 0.4f,
                BR_Enlarge                               = 0.64f,
                // Raft
                EnableRaft                               = true,
                RaftBaseDoubleContour                    = true,
                // Raft support base
                RB_Feed                                  = 0.3f,
                RB_Speed                                 = 1000,
                RB_Increment                             = 4.5f,
                RB_Offsets                               = 1.3f,
                RB_InfillRotate                          = 0f,
                RB_RG_Enlarge                            = 9f,
                RB_Height                                = 0.6f,
                RB_CleaningLineLength                    = 60f,
                RB_RaftDefaultHeight                     = 0.2f,
                // Raft surface solid fill layer
                R2_Feed                                  = 0.07f,
                R2_Speed                                 = 5000,
                R2_Quantity                              = 1,
                // Raft gap to fil layer
                RG_Feed                                  = 0.05f,
                RG_Speed                                 = 7200,
                RG_Increment                             = 1f,
                RG_InfillRotate                          = 90f,
                RG_Quantity                              = 1,
                // Raft surface layers
                RS_Feed                                  = 0.0322f,
                RS_Speed                                 = 7200,
                RS_Increment                             = 0.405f,
                RS_InfillRotate                          = 10f,
                RS_Enlarge                               = 5f,
                RS_Quantity                              = 2,
                // Raft base contour
                BRM_Feed                                 = 0.05f,
                BRM_Speed                                = 2000,
                BRM_Increment                            = 0.6f,
                BRM_Offset                               = 0.25f,
                BRM_Quantity                             = 3,
                // Retraction common paremeters
                R_IdleMoveSpeed                          = 7200,
                R_MinLength                              = 2f,
                R_ForceRetractionOnLayerChange           = true,
                // Retraction back & forward (used in toolchange only)
                R_Back                                   = 0.8f,
                R_BackSpeed                              = 2000,
                R_Forward                                = 0.8f,
                R_ForwardSpeed                           = 2000,
                // Retraction back & forward support (used in toolchange only)
                R_BackSupport                            = 2f,
                R_BackSupportSpeed                       = 3600,
                R_ForwardSupport                         = 2.02f,
                R_ForwardSupportSpeed                    = 3600,
                // Retraction back & forward waste tower before model slices (used in toolchange only)
                R_ForwardWasteTower                      = 0.8f,
                R_ForwardSupportWasteTower               = 2.02f,
                // Other movement settings
                R_LongJump                               = 0f,
                R_LongJumpAdd                            = 0f,
                R_ForwardIdle                            = 0f,
                // Z move on retraction
                R_LiftZEnable                            = true,
                R_LiftZMinLength                         = 1f,
                R_LiftZHeight                            = 0.2f,
                R_JumpLiftZ                              = 0f,
                // Seam control
                SeamZigZag                               = 0.25f,
                InfillLineStart                          = false,
                ContourEntranceAngle                     = -65f,
                ContourEntranceLength                    = 0.4f,
                ContourEntranceFeed                      = 0.01f,
                ContourExitAngle                         = -125f,
                ContourExitLength                        = 0.4f,
                ContourExitFeed                          = 0.01f,
                // Precut
                CutInfill                                = 0f,    //precuted : unprecuted parts length proportion
                CutContour                               = 0.32f, //precuted : unprecuted parts length proportion
                CutContourStart                          = 0.16f, //precuted length
                CutContourSecond                         = 0f,    //precuted : unprecuted parts length proportion
                CutContourSecondStart                    = 0f,    //precuted length
                CutContourSupport                        = 0.2f,  //precuted : unprecuted parts length proportion
                CutContourSupportStart                   = 0f,    //precuted length
                // Multiple extruder setting
                ES_SwitchExtruder                        = true,
                ES_ExtruderNrModel                       = 0,
                ES_ExtruderNrSupport                     = 1,
                ES_ExtruderNrRaftSurface                 = 1,
                ES_ExtruderNrRaft                        = 1,
                ES_RetractionBeforeChangeToModel         = 20f,
                ES_RetractionBeforeChangeToModelSpeed    = 480,
                ES_PurgeAfterChangeToModel               = 20.8f,
                ES_PurgeAfterChangeToModelSpeed          = 480,
                ES_RetractionBeforeChangeToSupport       = 20f,
                ES_RetractionBeforeChangeToSupportSpeed  = 480,
                ES_PurgeAfterChangeToSupport             = 22.02f,
                ES_PurgeAfterChangeToSupportSpeed        = 480,
                ES_SleepTimeBeforeBrushing               = 3000,
                ES_BrushingTimes                         = 3,
                ES_WasteTowerEnable                      = true,
                ES_CoolingTower                          = false,
                ES_WasteTowerSizeX                       = 14f,
                ES_WasteTowerSizeY                       = 14f,
                ES_WasteTowerCenterX                     = 9f,
                ES_WasteTowerCenterY                     = 142f,
                ES_WasteTowerOffset                      = 0.75f,
                ES_WasteTowerSpeedModel                  = 2000,
                ES_WasteTowerSpeedSupport                = 2000,
                ES_WasteTowerFeedModel                   = 0.0509f,
                ES_WasteTowerFeedSupport                 = 0.0509f,
                ES_SupportOffsetZ                        = 0,
                // Other
                SliceThickness                           = 0.2f,
                NozzleDiameter                           = 0.4f
            };
        }
        /// <summary>
        /// Builds the draft profile for 0.3 slices. It uses fixed rather than constant fan
        /// handling: AutofanFixedEnabled is false, so AutofanMinTime 10 s at 100 and AutofanMaxTime
        /// 60 s at 30 apply. It raises AvoidHoles to 20 mm² from 10. Its values match
        /// CreateFastProfile2 line for line except IV_ContourOffset, which is 0.4 here and 0.5
        /// there. A change meant for both profiles must therefore be made in both initializers.
        /// </summary>
        static public Melvidor.Configuration.Configuration CreateDraftProfile2() {
            // As in the fine profile, the purge lengths follow the retraction plus forward move.
            // ES_PurgeAfterChangeToModel 20.84 is 20 plus R_Forward 0.84, and R_ForwardWasteTower
            // repeats 0.84. ES_PurgeAfterChangeToSupport 22.02 is 20 plus R_ForwardSupport 2.02.
            // The bridge values keep the fine profile's ratio, with BR_Enlarge 0.512 equal to 1.6
            // times BR_Offset 0.32, while EnableBridge stays false. Only SS_AntiWarpingRing_Enable
            // is set for the ring, so its layers, offset and width come from Configuration's own
            // values. Contour entrance and exit feeds rise from 0.01 to 0.0245.
            return new Melvidor.Configuration.Configuration() {
                // Noise reduction
                InfillMinimalSegmentLength               = 0.05f,
                InfillMinimalSnakeLength                 = 0.2f,
                SimplifyPolygonModel                     = 0.00625f,
                SimplifyPolygonSupport                   = 0.0625f,
                // Speed limits
                LayerMinTimeInfillSlow                   = 10,
                PolygonMinTimeContourSlow                = 2.5f, //based on extruder hotend
                PolygonContourSlowRatio                  = 0.6f,
                MinSpeedLimit                            = 600,
                // Quality
                OffsetTopBottomGeneration                = 0.25f,
                PrintInternalContoursFirst               = true,
                // Avoid holes
                AvoidHoles                               = 20f,  //fill holes smaller than area [mm^2]
                AvoidHolesOffset                         = 0.4f, //expand holes before contour generation [mm]
                // Extruder
                LinearAdvanceKFactor                     = 0f,   // 0 to disable
                TempExtruder                             = 210,
                SupportTempExtruder                      = 220,
                TempBed                                  = 40,
                TempChamber                              = 40,
                LowTempModel                             = 90,
                LowTempSupport                           = 90,
                WarmingTimeFromLowTempModel              = 90,
                WarmingTimeFromLowTempSupport            = 90,
                WarmingMarginTimeFromLowTempModel        = 10,  //time added to warming time
                WarmingMarginTimeFromLowTempSupport      = 10,  //time added to warming time
                // Fan
                AutofanMinTime                           = 10f,  //[sec]
                AutofanMinTimeSpeed                      = 100,
                AutofanMaxTime                           = 60,  //[sec]
                AutofanMaxTimeSpeed                      = 30,
                AutofanFixedEnabled                      = false, //When it is enabled then layer time doesn't matter
                AutofanFixedSpeed                        = 60.0f,
                // Fan print stage
                VD_FanSpeed                              = 40,
                VT_FanSpeed                              = 30,
                VB_FanSpeed                              = 0,
                FL_FanSpeed                              = 0,
                SG_SS_FanSpeed                           = 100,
                BR_FanSpeed                              = 100,
                Raft_FanSpeed                            = 0,
                // Speed limits specific for extruder
                SL_ContourFeed                           = 0.0613f,
                SL_ContourSpeed                          = 1200,
                SL_ContourOffset                         = 0.22f,
                // Extrusion model
                ShrinkageCompensation                    = 0.22f,
                NozzleOffsetHole                         = 0.30f,
                // Infill & Contour: Model, Vertical descend
                VD_InfillFeed                            = 0.0743f,
                VD_InfillSpeed                           = 2800,
                VD_InfillIncrement                       = 0.528f,
                VD_InfillOffset                          = 0.33f,
                VD_InfillRotate                          = 45f,
                VD_PrintContour                          = true,
                VD_ContourFeed                           = 0.0818f,
                VD_ContourSpeed                          = 2400,
                VD_ContourOffset                         = 0.39f,
                VD_Enlarge                               = 2f,
                // Top surfaces
                VT_InfillFeed                            = 0.0424f,
                VT_InfillSpeed                           = 1500,
                VT_InfillIncrement                       = 0.4f,
                VT_InfillOffset                          = 0.202f,
                VT_InfillRotate                          = 45f,
                VT_PrintContour                          = true,
                VT_ContourFeed                           = 0.0618f,
                VT_ContourSpeed                          = 2400,
                VT_ContourOffset                         = 0.28f,
                VT_Enlarge                               = 2f,
                VT_Quantity                              = 6, //max 125
                VT_SurfaceQuantity                       = 3, //Smaller or equal to VT_Quantity
                // Top surface - Solid fill
                VTS_Feed                                 = 0.0453f,
                VTS_MaxWallThickness                     = 2.23f,
                // Bottom surfaces
                VB_InfillFeed                            = 0.0603f,
                VB_InfillSpeed                           = 1200,
                VB_InfillIncrement                       = 0.51f,
                VB_InfillOffset                          = 0.3444f,
                VB_InfillRotate                          = 75f,
                VB_PrintContour                          = true,
                VB_ContourFeed                           = 0.0668f,
                VB_ContourSpeed                          = 900,
                VB_ContourOffset                         = 0.33f,
                VB_Enlarge                               = 2f,
                VB_Quantity                              = 3,
                VB_SurfaceQuantity                       = 1, //Smaller or equal to VB_Quantity
                // Bottom surface - Solid fill
                VS_Enable                                = true,
                VS_Feed                                  = 0.0394f,
                VS_Speed                                 = 2400,
                VS_Increment                             = 0.4f,
                VS_Offset                                = 0.18f,
                VS_MinSegmentLength                      = 0.2f,
                VS_MinSnakeLength                        = 0.6f,
                VS_MaxWallThickness                      = 2.63f,
                // Infill: Vertical increase
                IV_ContourFeed                           = 0.0543f,
                IV_ContourSpeed                          = 1500,
                IV_ContourOffset                         = 0.4f,
                IV_InfillFeed                            = 0.1017f,
                IV_InfillSpeed                           = 2400,
                IV_InfillIncrement                       = 1f,
                IV_InfillOffset                          = 0.45f,
                IV_InfillRotate                          = 45f,
                IV_PrintSecondContour                    = true,
                IV_SecondContourFeed                     = 0.0543f,
                IV_SecondContourSpeed                    = 2400,
                IV_SecondContourOffset                   = 0.375f,
                // First layer with support only
                EnableFirstLayer                         = false,
                FL_ContourFeed                           = 0.0593f,
                FL_ContourSpeed                          = 1500,
                FL_InfillFeed                            = 0.0518f,
                FL_InfillSpeed                           = 1800,
                FL_InfillIncrement                       = 0.5f,
                FL_InfillOffset                          = 0f,
                FL_SecondLayerLower                      = 0.075f,
                FL_SupportFeed                           = 0.0618f,
                FL_ModelSpace                            = 0f, //Greater value than 0 enables first layer with space between model and support
                // First layer with support only and object without raft
                EnableFirstLayerNoRaft                   = true,
                FLNR_ContourFeed                         = 0.0415f,
                FLNR_ContourSpeed                        = 1500,
                FLNR_InfillFeed                          = 0.0414f,
                FLNR_InfillSpeed                         = 1800,
                FLNR_InfillIncrement                     = 0.5f,
                FLNR_InfillOffset                        = 0f,
                FLNR_SupportFeed                         = 0.0371f,
                // Support including support bottom
                SB_Feed                                  = 0.0503f,
                SB_Speed                                 = 3500,
                SB_InfillIncrement                       = 5f,
                SB_InfillOffset                          = 0.5f,
                SB_InfillRotate                          = 165f,
                SB_PyramidArea                           = 12f,
                SB_PyramidAngle                          = 60f,
                SB_HorizontalSpace                       = 0.8f,
                SB_VerticalSpaceTop                      = 0,
                SB_VerticalSpaceBottom                   = 0,
                SB_DefaultAngle                          = 45f,
                // Support Grid & Solid
                SG_InfillFeed                            = 0.0863f,
                SG_InfillSpeed                           = 3500,
                SG_InfillIncrement                       = 0.9072f,
                SG_InfillOffset                          = 0.2f,
                SG_InfillRotate                          = 75f,
                SG_EatSupportBase                        = 0.2f,
                SG_Quantity                              = 1,
                // Support Standard & Touching in one parameter set
                SS_InfillFeed                            = 0.0484f,
                SS_InfillSpeed                           = 3500,
                SS_InfillIncrement                       = 0.452f,
                SS_InfillOffset                          = 0.226f,
                SS_InfillRotate                          = 30f,
                SS_PrintContour                          = true,
                SS_ContourFeed                           = 0.0484f,
                SS_ContourSpeed                          = 3500,
                SS_ContourOffset                         = 0.2f,
                SS_Enlarge                               = 2f,
                SS_Flood                                 = 2f, //varies
                SS_Quantity                              = 3,
                SS_EatSupportBase                        = 0.2f,
                SS_EatSupportGrid                        = 0.2f,
                // Anti warping ring from supports
                SS_AntiWarpingRing_Enable                = false,
                // Support bottom
                SBT_InfillFeed                           = 0.0493f,
                SBT_InfillSpeed                          = 2000,
                SBT_InfillIncrement                      = 0.4f,
                SBT_InfillOffset                         = 0.2f,
                SBT_InfillRotate                         = 45f,
                SBT_Flood                                = 1f,
                // Bridges
                EnableBridge                             = false,
                BR_MaxLength                             = 15f, //Bigger bridges are blocked. Value 0 free unlimited bridges.
                BR_InfillFeed                            = 0.0718f,
                BR_InfillSpeed                           = 2400,
                BR_InfillIncrement                       = 0.8f,
                BR_Offset                                = 0.32f,
                BR_Enlarge                               = 0.512f,
                // Raft
                EnableRaft                               = true,
                RaftBaseDoubleContour                    = true,
                // Raft support base
                RB_Feed                                  = 0.3f,
                RB_Speed                                 = 1000,
                RB_Increment                             = 4.5f,
                RB_Offsets                               = 1.3f,
                RB_InfillRotate                          = 0f,
                RB_RG_Enlarge                            = 9f,
                RB_Height                                = 0.6f,
                RB_CleaningLineLength                    = 60f,
                RB_RaftDefaultHeight                     = 0.2f,
                // Raft surface solid fill layer
                R2_Feed                                  = 0.07f,
                R2_Speed                                 = 5000,
                R2_Quantity                              = 1,
                // Raft gap to fil layer
                RG_Feed                                  = 0.05f,
                RG_Speed                                 = 7200,
                RG_Increment                             = 1f,
                RG_InfillRotate                          = 90f,
                RG_Quantity                              = 1,
                // Raft surface layers
                RS_Feed                                  = 0.0322f,
                RS_Speed                                 = 7200,
                RS_Increment                             = 0.405f,
                RS_InfillRotate                          = 10f,
                RS_Enlarge                               = 5f,
                RS_Quantity                              = 2,
                // Raft base contour
                BRM_Feed                                 = 0.05f,
                BRM_Speed                                = 2000,
                BRM_Increment                            = 0.6f,
                BRM_Offset                               = 0.25f,
                BRM_Quantity                             = 3,
                // Retraction common paremeters
                R_IdleMoveSpeed                          = 7200,
                R_MinLength                              = 2f,
                R_ForceRetractionOnLayerChange           = true,
                // Retraction back & forward (used in toolchange only)
                R_Back                                   = 0.8f,
                R_BackSpeed                              = 4800,
                R_Forward                                = 0.84f,
                R_ForwardSpeed                           = 4800,
                // Retraction back & forward support (used in toolchange only)
                R_BackSupport                            = 2f,
                R_BackSupportSpeed                       = 3600,
                R_ForwardSupport                         = 2.02f,
                R_ForwardSupportSpeed                    = 3600,
                // Retraction back & forward waste tower before model slices (used in toolchange only)
                R_ForwardWasteTower                      = 0.84f,
                R_ForwardSupportWasteTower               = 2.02f,
                // Other movement settings
                R_LongJump                               = 0f,
                R_LongJumpAdd                            = 0f,
                R_ForwardIdle                            = 0f,
                // Z move on retraction
                R_LiftZEnable                            = true,
                R_LiftZMinLength                         = 1.0f,
                R_LiftZHeight                            = 0.2f,
                R_JumpLiftZ                              = 0f,
                // Seam control
                SeamZigZag                               = 0.25f,
                InfillLineStart                          = false,
                ContourEntranceAngle                     = -65f,
                ContourEntranceLength                    = 0.4f,
                ContourEntranceFeed                      = 0.0245f,
                ContourExitAngle                         = -125f,
                ContourExitLength                        = 0.4f,
                ContourExitFeed                          = 0.0245f,
                // Precut
                CutInfill                                = 0f,    //precuted : unprecuted parts length proportion
                CutContour                               = 0.16f, //precuted : unprecuted parts length proportion
                CutContourStart                          = 0.16f, //precuted length
                CutContourSecond                         = 0f,    //precuted : unprecuted parts length proportion
                CutContourSecondStart                    = 0f,    //precuted length
                CutContourSupport                        = 0.16f, //precuted : unprecuted parts length proportion
                CutContourSupportStart                   = 0.16f, //precuted length
                // Multiple extruder setting
                ES_SwitchExtruder                        = true,
                ES_ExtruderNrModel                       = 0,
                ES_ExtruderNrSupport                     = 1,
                ES_ExtruderNrRaftSurface                 = 1,
                ES_ExtruderNrRaft                        = 1,
                ES_RetractionBeforeChangeToModel         = 20f,
                ES_RetractionBeforeChangeToModelSpeed    = 480,
                ES_PurgeAfterChangeToModel               = 20.84f,
                ES_PurgeAfterChangeToModelSpeed          = 480,
                ES_RetractionBeforeChangeToSupport       = 20f,
                ES_RetractionBeforeChangeToSupportSpeed  = 480,
                ES_PurgeAfterChangeToSupport             = 22.02f,
                ES_PurgeAfterChangeToSupportSpeed        = 480,
                ES_SleepTimeBeforeBrushing               = 3000,
                ES_BrushingTimes                         = 3,
                ES_WasteTowerEnable                      = true,
                ES_CoolingTower                          = false,
                ES_WasteTowerSizeX                       = 14f,
                ES_WasteTowerSizeY                       = 14f,
                ES_WasteTowerCenterX                     = 9f,
                ES_WasteTowerCenterY                     = 142f,
                ES_WasteTowerOffset                      = 0.75f,
                ES_WasteTowerSpeedModel                  = 2000,
                ES_WasteTowerSpeedSupport                = 2000,
                ES_WasteTowerFeedModel                   = 0.0733f,
                ES_WasteTowerFeedSupport                 = 0.0733f,
                ES_SupportOffsetZ                        = 0,
                // Other
                SliceThickness                           = 0.3f,
                NozzleDiameter                           = 0.4f
            };
        }
        /// <summary>
        /// Builds the fast profile. Its settings are identical to CreateDraftProfile2 except that
        /// IV_ContourOffset is 0.5 instead of 0.4, so the two methods return objects differing in
        /// that one field. It shares the 0.3 slice thickness, the 600 MinSpeedLimit, the 0.6
        /// PolygonContourSlowRatio and the layer-time-based fan settings. Like the other methods,
        /// it reads no input and returns a fresh instance on each call.
        /// </summary>
        static public Melvidor.Configuration.Configuration CreateFastProfile2() {
            // The values follow the same pattern as the draft initializer. The purge lengths of
            // 20.84 and 22.02 are the 20 retraction plus R_Forward 0.84 or R_ForwardSupport 2.02.
            // The waste-tower forward moves copy R_Forward and R_ForwardSupport, and the quantity
            // pairs 6/3 and 3/1 satisfy the "smaller or equal" notes by hand only. The ring
            // settings beyond its disable flag are omitted, so Configuration supplies them. Edits
            // made to CreateDraftProfile2 are not carried over here, since both methods hold their
            // own literal copies.
            return new Melvidor.Configuration.Configuration() {
                // Noise reduction
                InfillMinimalSegmentLength               = 0.05f,
                InfillMinimalSnakeLength                 = 0.2f,
                SimplifyPolygonModel                     = 0.00625f,
                SimplifyPolygonSupport                   = 0.0625f,
                // Speed limits
                LayerMinTimeInfillSlow                   = 10,
                PolygonMinTimeContourSlow                = 2.5f, //based on extruder hotend
                PolygonContourSlowRatio                  = 0.6f,
                MinSpeedLimit                            = 600,
                // Quality
                OffsetTopBottomGeneration                = 0.25f,
                PrintInternalContoursFirst               = true,
                // Avoid holes
                AvoidHoles                               = 20f,  //fill holes smaller than area [mm^2]
                AvoidHolesOffset                         = 0.4f, //expand holes before contour generation [mm]
                // Extruder
                LinearAdvanceKFactor                     = 0f,   // 0 to disable
                TempExtruder                             = 210,
                SupportTempExtruder                      = 220,
                TempBed                                  = 40,
                TempChamber                              = 40,
                LowTempModel                             = 90,
                LowTempSupport                           = 90,
                WarmingTimeFromLowTempModel              = 90,
                WarmingTimeFromLowTempSupport            = 90,
                WarmingMarginTimeFromLowTempModel        = 10,  //time added to warming time
                WarmingMarginTimeFromLowTempSupport      = 10,  //time added to warming time
                // Fan
                AutofanMinTime                           = 10f,  //[sec]
                AutofanMinTimeSpeed                      = 100,
                AutofanMaxTime                           = 60,  //[sec]
                AutofanMaxTimeSpeed                      = 30,
                AutofanFixedEnabled                      = false, //When it is enabled then layer time doesn't matter
                AutofanFixedSpeed                        = 60.0f,
                // Fan print stage
                VD_FanSpeed                              = 40,
                VT_FanSpeed                              = 30,
                VB_FanSpeed                              = 0,
                FL_FanSpeed                              = 0,
                SG_SS_FanSpeed                           = 100,
                BR_FanSpeed                              = 100,
                Raft_FanSpeed                            = 0,
                // Speed limits specific for extruder
                SL_ContourFeed                           = 0.0613f,
                SL_ContourSpeed                          = 1200,
                SL_ContourOffset                         = 0.22f,
                // Extrusion model
                ShrinkageCompensation                    = 0.22f,
                NozzleOffsetHole                         = 0.30f,
                // Infill & Contour: Model, Vertical descend
                VD_InfillFeed                            = 0.0743f,
                VD_InfillSpeed                           = 2800,
                VD_InfillIncrement                       = 0.528f,
                VD_InfillOffset                          = 0.33f,
                VD_InfillRotate                          = 45f,
                VD_PrintContour                          = true,
                VD_ContourFeed                           = 0.0818f,
                VD_ContourSpeed                          = 2400,
                VD_ContourOffset                         = 0.39f,
                VD_Enlarge                               = 2f,
                // Top surfaces
                VT_InfillFeed                            = 0.0424f,
                VT_InfillSpeed                           = 1500,
                VT_InfillIncrement                       = 0.4f,
                VT_InfillOffset                          = 0.202f,
                VT_InfillRotate                          = 45f,
                VT_PrintContour                          = true,
                VT_ContourFeed                           = 0.0618f,
                VT_ContourSpeed                          = 2400,
                VT_ContourOffset                         = 0.28f,
                VT_Enlarge                               = 2f,
                VT_Quantity                              = 6, //max 125
                VT_SurfaceQuantity                       = 3, //Smaller or equal to VT_Quantity
                // Top surface - Solid fill
                VTS_Feed                                 = 0.0453f,
                VTS_MaxWallThickness                     = 2.23f,
                // Bottom surfaces
                VB_InfillFeed                            = 0.0603f,
                VB_InfillSpeed                           = 1200,
                VB_InfillIncrement                       = 0.51f,
                VB_InfillOffset                          = 0.3444f,
                VB_InfillRotate                          = 75f,
                VB_PrintContour                          = true,
                VB_ContourFeed                           = 0.0668f,
                VB_ContourSpeed                          = 900,
                VB_ContourOffset                         = 0.33f,
                VB_Enlarge                               = 2f,
                VB_Quantity                              = 3,
                VB_SurfaceQuantity                       = 1, //Smaller or equal to VB_Quantity
                // Bottom surface - Solid fill
                VS_Enable                                = true,
                VS_Feed                                  = 0.0394f,
                VS_Speed                                 = 2400,
                VS_Increment                             = 0.4f,
                VS_Offset                                = 0.18f,
                VS_MinSegmentLength                      = 0.2f,
                VS_MinSnakeLength                        = 0.6f,
                VS_MaxWallThickness                      = 2.63f,
                // Infill: Vertical increase
                IV_ContourFeed                           = 0.0543f,
                IV_ContourSpeed                          = 1500,
                IV_ContourOffset                         = 0.5f,
                IV_InfillFeed                            = 0.1017f,
                IV_InfillSpeed                           = 2400,
                IV_InfillIncrement                       = 1f,
                IV_InfillOffset                          = 0.45f,
                IV_InfillRotate                          = 45f,
                IV_PrintSecondContour                    = true,
                IV_SecondContourFeed                     = 0.0543f,
                IV_SecondContourSpeed                    = 2400,
                IV_SecondContourOffset                   = 0.375f,
                // First layer with support only
                EnableFirstLayer                         = false,
                FL_ContourFeed                           = 0.0593f,
                FL_ContourSpeed                          = 1500,
                FL_InfillFeed                            = 0.0518f,
                FL_InfillSpeed                           = 1800,
                FL_InfillIncrement                       = 0.5f,
                FL_InfillOffset                          = 0f,
                FL_SecondLayerLower                      = 0.075f,
                FL_SupportFeed                           = 0.0618f,
                FL_ModelSpace                            = 0f, //Greater value than 0 enables first layer with space between model and support
                // First layer with support only and object without raft
                EnableFirstLayerNoRaft                   = true,
                FLNR_ContourFeed                         = 0.0415f,
                FLNR_ContourSpeed                        = 1500,
                FLNR_InfillFeed                          = 0.0414f,
                FLNR_InfillSpeed                         = 1800,
                FLNR_InfillIncrement                     = 0.5f,
                FLNR_InfillOffset                        = 0f,
                FLNR_SupportFeed                         = 0.0371f,
                // Support including support bottom
                SB_Feed                                  = 0.0503f,
                SB_Speed                                 = 3500,
                SB_InfillIncrement                       = 5f,
                SB_InfillOffset                          = 0.5f,
                SB_InfillRotate                          = 165f,
                SB_PyramidArea                           = 12f,
                SB_PyramidAngle                          = 60f,
                SB_HorizontalSpace                       = 0.8f,
                SB_VerticalSpaceTop                      = 0,
                SB_VerticalSpaceBottom                   = 0,
                SB_DefaultAngle                          = 45f,
                // Support Grid & Solid
                SG_InfillFeed                            = 0.0863f,
                SG_InfillSpeed                           = 3500,
                SG_InfillIncrement                       = 0.9072f,
                SG_InfillOffset                          = 0.2f,
                SG_InfillRotate                          = 75f,
                SG_EatSupportBase                        = 0.2f,
                SG_Quantity                              = 1,
                // Support Standard & Touching in one parameter set
                SS_InfillFeed                            = 0.0484f,
                SS_InfillSpeed                           = 3500,
                SS_InfillIncrement                       = 0.452f,
                SS_InfillOffset                          = 0.226f,
                SS_InfillRotate                          = 30f,
                SS_PrintContour                          = true,
                SS_ContourFeed                           = 0.0484f,
                SS_ContourSpeed                          = 3500,
                SS_ContourOffset                         = 0.2f,
                SS_Enlarge                               = 2f,
                SS_Flood                                 = 2f, //varies
                SS_Quantity                              = 3,
                SS_EatSupportBase                        = 0.2f,
                SS_EatSupportGrid                        = 0.2f,
                // Anti warping ring from supports
                SS_AntiWarpingRing_Enable                = false,
                // Support bottom
                SBT_InfillFeed                           = 0.0493f,
                SBT_InfillSpeed                          = 2000,
                SBT_InfillIncrement                      = 0.4f,
                SBT_InfillOffset                         = 0.2f,
                SBT_InfillRotate                         = 45f,
                SBT_Flood                                = 1f,
                // Bridges
                EnableBridge                             = false,
                BR_MaxLength                             = 15f, //Bigger bridges are blocked. Value 0 free unlimited bridges.
                BR_InfillFeed                            = 0.0718f,
                BR_InfillSpeed                           = 2400,
                BR_InfillIncrement                       = 0.8f,
                BR_Offset                                = 0.32f,
                BR_Enlarge                               = 0.512f,
                // Raft
                EnableRaft                               = true,
                RaftBaseDoubleContour                    = true,
                // Raft support base
                RB_Feed                                  = 0.3f,
                RB_Speed                                 = 1000,
                RB_Increment                             = 4.5f,
                RB_Offsets                               = 1.3f,
                RB_InfillRotate                          = 0f,
                RB_RG_Enlarge                            = 9f,
                RB_Height                                = 0.6f,
                RB_CleaningLineLength                    = 60f,
                RB_RaftDefaultHeight                     = 0.2f,
                // Raft surface solid fill layer
                R2_Feed                                  = 0.07f,
                R2_Speed                                 = 5000,
                R2_Quantity                              = 1,
                // Raft gap to fil layer
                RG_Feed                                  = 0.05f,
                RG_Speed                                 = 7200,
                RG_Increment                             = 1f,
                RG_InfillRotate                          = 90f,
                RG_Quantity                              = 1,
                // Raft surface layers
                RS_Feed                                  = 0.0322f,
                RS_Speed                                 = 7200,
                RS_Increment                             = 0.405f,
                RS_InfillRotate                          = 10f,
                RS_Enlarge                               = 5f,
                RS_Quantity                              = 2,
                // Raft base contour
                BRM_Feed                                 = 0.05f,
                BRM_Speed                                = 2000,
                BRM_Increment                            = 0.6f,
                BRM_Offset                               = 0.25f,
                BRM_Quantity                             = 3,
                // Retraction common paremeters
                R_IdleMoveSpeed                          = 7200,
                R_MinLength                              = 2f,
                R_ForceRetractionOnLayerChange           = true,
                // Retraction back & forward (used in toolchange only)
                R_Back                                   = 0.8f,
                R_BackSpeed                              = 4800,
                R_Forward                                = 0.84f,
                R_ForwardSpeed                           = 4800,
                // Retraction back & forward support (used in toolchange only)
                R_BackSupport                            = 2f,
                R_BackSupportSpeed                       = 3600,
                R_ForwardSupport                         = 2.02f,
                R_ForwardSupportSpeed                    = 3600,
                // Retraction back & forward waste tower before model slices (used in toolchange only)
                R_ForwardWasteTower                      = 0.84f,
                R_ForwardSupportWasteTower               = 2.02f,
                // Other movement settings
                R_LongJump                               = 0f,
                R_LongJumpAdd                            = 0f,
                R_ForwardIdle                            = 0f,
                // Z move on retraction
                R_LiftZEnable                            = true,
                R_LiftZMinLength                         = 1.0f,
                R_LiftZHeight                            = 0.2f,
                R_JumpLiftZ                              = 0f,
                // Seam control
                SeamZigZag                               = 0.25f,
                InfillLineStart                          = false,
                ContourEntranceAngle                     = -65f,
                ContourEntranceLength                    = 0.4f,
                ContourEntranceFeed                      = 0.0245f,
                ContourExitAngle                         = -125f,
                ContourExitLength                        = 0.4f,
                ContourExitFeed                          = 0.0245f,
                // Precut
                CutInfill                                = 0f,    //precuted : unprecuted parts length proportion
                CutContour                               = 0.16f, //precuted : unprecuted parts length proportion
                CutContourStart                          = 0.16f, //precuted length
                CutContourSecond                         = 0f,    //precuted : unprecuted parts length proportion
                CutContourSecondStart                    = 0f,    //precuted length
                CutContourSupport                        = 0.16f, //precuted : unprecuted parts length proportion
                CutContourSupportStart                   = 0.16f, //precuted length
                // Multiple extruder setting
                ES_SwitchExtruder                        = true,
                ES_ExtruderNrModel                       = 0,
                ES_ExtruderNrSupport                     = 1,
                ES_ExtruderNrRaftSurface                 = 1,
                ES_ExtruderNrRaft                        = 1,
                ES_RetractionBeforeChangeToModel         = 20f,
                ES_RetractionBeforeChangeToModelSpeed    = 480,
                ES_PurgeAfterChangeToModel               = 20.84f,
                ES_PurgeAfterChangeToModelSpeed          = 480,
                ES_RetractionBeforeChangeToSupport       = 20f,
                ES_RetractionBeforeChangeToSupportSpeed  = 480,
                ES_PurgeAfterChangeToSupport             = 22.02f,
                ES_PurgeAfterChangeToSupportSpeed        = 480,
                ES_SleepTimeBeforeBrushing               = 3000,
                ES_BrushingTimes                         = 3,
                ES_WasteTowerEnable                      = true,
                ES_CoolingTower                          = false,
                ES_WasteTowerSizeX                       = 14f,
                ES_WasteTowerSizeY                       = 14f,
                ES_WasteTowerCenterX                     = 9f,
                ES_WasteTowerCenterY                     = 142f,
                ES_WasteTowerOffset                      = 0.75f,
                ES_WasteTowerSpeedModel                  = 2000,
                ES_WasteTowerSpeedSupport                = 2000,
                ES_WasteTowerFeedModel                   = 0.0733f,
                ES_WasteTowerFeedSupport                 = 0.0733f,
                ES_SupportOffsetZ                        = 0,
                // Other
                SliceThickness                           = 0.3f,
                NozzleDiameter                           = 0.4f
            };
        }
    }
}
