using Melvidor.Configuration;

namespace PrintProfiles2;

/// <summary>
/// Builds the default slicing profile. Each call returns a new Configuration, so a caller may
/// modify its copy without affecting later calls.
/// </summary>
public partial class PrintProfileFactory { 
       
    /// <summary>
    /// Returns a fully populated default profile. Every listed property is assigned explicitly, so
    /// none of them depends on a default value set by the Configuration constructor.
    /// </summary>
    public static Configuration CreateBaseProfile()
    {
        Configuration configuration = new Configuration();
        // Lengths in this profile are in millimetres and are written as micrometres divided by
        // 1000; here 50 / 1000 = 0.05 mm.
        configuration.InfillMinimalSegmentLength = 50f / 1000f;              // float [mm]
        configuration.InfillMinimalSnakeLength = 200f / 1000f;               // float [mm]
        configuration.SimplifyPolygonModel = 6.25f / 1000f;                  // float [mm]
        // 62.5 / 1000 = 0.0625 mm, which is ten times SimplifyPolygonModel (0.00625 mm).
        configuration.SimplifyPolygonSupport = 62.5f / 1000f;                // float [mm]
        configuration.LayerMinTimeInfillSlow = 15;                           // int [s]
        configuration.PolygonMinTimeContourSlow = 3;                         // float [s]
        // The ratio 1.25 is paired with the 3-second PolygonMinTimeContourSlow threshold on the
        // line above.
        configuration.PolygonContourSlowRatio = 1.25f;                       // float [-]
        configuration.MinSpeedLimit = 300;                                   // int [mm/min]
        // The float suffix on 1000.0f forces floating-point division, giving 300 / 1000 = 0.3 mm;
        // written as 300 / 1000 with two integer literals, the result would truncate to 0 before
        // being stored.
        configuration.ShiftToGenerateTop = 300 / 1000.0f;                    // float [mm]
        configuration.ShiftToGenerateBottom = 80 / 1000.0f;                  // float [mm]
        configuration.ShiftToGenerateBottomDef = 300 / 1000.0f;              // float [mm]
        // This is a float that is used as a 0/1 switch. With 0, AvoidHolesOffset is set but marked
        // off.
        configuration.AvoidHoles = 0;                                        // float [0/1]
        configuration.AvoidHolesOffset = 0.4f;                               // float [mm]
        configuration.LinearAdvanceKFactorModel = 0;                         // float [0-100]
        configuration.LinearAdvanceKFactorSupport = 0;                       // float [0-100]
        configuration.MinContoursSegmentLength = 300 / 1000.0f;              // float [mm]
        configuration.MinContoursSegmentFeedRatio = 1.2f;                    // float
        // Scale factors of 100 mean 100 %, which leaves the model size unchanged on all three
        // axes.
        configuration.ModelAutoScaleFactorX = 100;                           // float
        configuration.ModelAutoScaleFactorY = 100;                           // float
        configuration.ModelAutoScaleFactorZ = 100;                           // float
        configuration.TempExtruder = 290;                                    // int [C]
        // A value of 0 here sits next to the 290 °C TempExtruder model temperature.
        configuration.SupportTempExtruder = 0;                               // int [C]
        configuration.TempBed = 95;                                          // int [C]
        // The fan runs at 100 % at the 15 s minimum time and at 0 % at the 30 s maximum time.
        configuration.AutofanMinTime = 15;                                   // float [s]
        configuration.AutofanMinTimeSpeed = 100;                             // int [%]
        configuration.AutofanMaxTime = 30;                                   // float [s]
        configuration.AutofanMaxTimeSpeed = 0;                               // int [%]
        configuration.AutofanFixedEnabled = false;                           // bool
        // This speed is only relevant when AutofanFixedEnabled is true, which it is not in this
        // profile.
        configuration.AutofanFixedSpeed = 0;                                 // float [%]
        configuration.FiltrationFanSpeed = 0;                                // float [%]
        configuration.VDB_FanSpeed = 0;                                      // int [%]
        configuration.VDT_FanSpeed = 100;                                    // int [%]
        configuration.VT_FanSpeed = 0;                                       // int [%]
        configuration.VB_FanSpeed = 60;                                      // int [%]
        configuration.FL_FanSpeed = 0;                                       // int [%]
        configuration.SG_SS_FanSpeed = 60;                                   // int [%]
        configuration.BR_FanSpeed = 100;                                     // int [%]
        configuration.Raft_FanSpeed = 0;                                     // int [%]
        configuration.SL_ContourQuantity = 3;                                // int [-]
        configuration.SL_PrintContoursFromOutside = true;                    // bool
        // 26.7 / 1000 = 0.0267 mm. SL_InnerContourFeed and the waste-tower feeds use this same
        // value.
        configuration.SL_ContourFeed = 26.7f / 1000;                         // float [mm]
        configuration.SL_ContourSpeed = 1000;                                // int [mm/min] (0 = auto)
        // The offset is 0.2 + 0.02 = 0.22 mm. ShrinkageCompensation and SL_OverhangingContourShift
        // are given the same sum.
        configuration.SL_ContourOffset = 200f / 1000 + 20f / 1000;           // float [mm]
        // Uses the same 0.22 mm sum as SL_ContourOffset. If only one of the two lines is edited,
        // they will no longer match.
        configuration.ShrinkageCompensation = 200f / 1000 + 20f / 1000;      // float [mm]
        configuration.SL_InnerContourFeed = 26.7f / 1000;                    // float [mm]
        configuration.SL_InnerContourSpeed = 1000;                           // int [mm/min] (0 = auto)
        configuration.SL_InnerContourOffset = 440f / 1000;                   // float [mm]
        configuration.SL_OverhangingContourShift = 200f / 1000 + 20f / 1000; // float [mm]
        // 137 / 100 = 1.37, a dimensionless multiplier.
        configuration.SL_OverhangingContoursFeedRatio = 137f / 100;          // float [-]
        // The shift is 0.8 + 0.08 = 0.88 mm, which is ten times the 0.08 mm added to the other
        // contour offsets.
        configuration.SL_BottomContourShift = 800f / 1000 + 80f / 1000;      // float [mm]
        // 116 / 100 = 1.16, a dimensionless multiplier.
        configuration.SL_BottomContourFeedRatio = 116f / 100;                // float [-]
        configuration.NozzleOffsetHole = 250 / 1000.0f;                      // float[mm]
        // The cast turns the double literal 47.9 into a float first, so the division by 1000
        // happens in float arithmetic. The result is 0.0479 mm, the same as VDB_ContourFeed.
        configuration.VDB_InfillFeed = (float)47.9 / 1000;                   // float [mm]
        configuration.VDB_InfillSpeed = 3000;                                // int [mm/min] (0 = auto)
        // The increment is 0.6 + 0.05 = 0.65 mm.
        configuration.VDB_InfillIncrement = 600f / 1000 + 50f / 1000;        // float [mm]
        configuration.VDB_InfillOffset = 500f / 1000;                        // float [mm]
        configuration.VDB_InfillRotate = 45;                                 // float [deg]
        configuration.VDB_InfillConnectors = true;                           // bool
        configuration.VDB_PrintContour = true;                               // bool
        configuration.VDB_ContourFeed = (float)47.9 / 1000;                  // float [mm]
        configuration.VDB_ContourSpeed = 1800;                               // int [mm/min] (0 = auto)
        // The offset is 0.2 + 0.05 = 0.25 mm.
        configuration.VDB_ContourOffset = 200f / 1000 + 50f / 1000;          // float [mm]
        configuration.VDB_Enlarge = 2;                                       // float [mm]
        configuration.VDT_InfillFeed = 42.9f / 1000;                         // float [mm]
        configuration.VDT_InfillSpeed = 500;                                 // int [mm/min] (0 = auto)
        configuration.VDT_InfillIncrement = 800f / 1000;                     // float [mm]
        configuration.VDT_InfillOffset = 150f / 1000;                        // float [mm]
        configuration.VDT_InfillRotate = 45;                                 // float [deg]
        configuration.VDT_InfillConnectors = true;                           // bool
        configuration.VT_InfillFeed = 21.9f / 1000;                          // float [mm]
        configuration.VT_InfillSpeed = 2100;                                 // int [mm/min] (0 = auto)
        // 36.78 / 100 = 0.3678 mm. Unlike the neighbouring values, this one is scaled by 100
        // rather than 1000.
        configuration.VT_InfillIncrement = 36.78f / 100;                     // float [mm]
        configuration.VT_InfillOffset = 76.8f / 1000;                        // float [mm]
        configuration.VT_InfillRotate = 45;                                  // float [deg]
        configuration.VT_InfillConnectors = true;                            // bool
        configuration.VT_Enlarge = 2;                                        // float [mm]
        // VT_Quantity and VT_SurfaceQuantity are plain counts with no unit.
        configuration.VT_Quantity = 7;
        configuration.VT_SurfaceQuantity = 4;
        // 0.099 + 0 = 0.099 mm, the same minimum width used by VS_MinSmallWidth, VBS_MinSmallWidth
        // and VTS_MinSmallWidth.
        configuration.VT_InfillSmallMinWidth = 99f / 1000 + 0f / 1000;             // float [mm]
        configuration.VT_InfillSmallMinLength = 1000f / 1000;                      // float [mm]
        configuration.VB_InfillFeed = 27.9f / 1000;                                // float [mm]
        configuration.VB_InfillSpeed = 1200;                                       // int [mm/min] (0 = auto)
        // Evaluated left to right in float: 0.8 * 7 = 5.6, then 5.6 / 10 = 0.56, then + 0 gives
        // 0.56 mm. The trailing zero term does not change the value.
        configuration.VB_InfillIncrement = 8.0f / 10 * 7.0f / 10 + 0f / 1000;      // float [mm]
        configuration.VB_InfillOffset = 0f / 1000;                                 // float [mm]
        configuration.VB_InfillRotate = 75;                                        // float [deg]
        configuration.VB_InfillConnectors = true;                                  // bool
        configuration.VB_Enlarge = 2;                                              // float [mm]
        configuration.VB_Quantity = 5;
        configuration.VB_SurfaceQuantity = 1;
        configuration.VS_Enable = true;                                                 // bool
        configuration.VS_MinSmallWidth = 99f / 1000;                                    // float [mm]
        configuration.VS_MinSmallFeed = 1.5f / 100;                                     // float [mm]
        // 8.8 / 10 = 0.88 mm, shared with VBS_MaxSmallWidth and VTS_MaxSmallWidth.
        configuration.VS_MaxSmallWidth = 8.8f / 10;                                     // float [mm]
        configuration.VS_MaxSmallFeed = 4.79f / 100;                                    // float [mm]
        configuration.VS_MinOneLineWidth = 30f / 100;                                   // float [mm]
        configuration.VS_MinSnakeLength = 600f / 1000;                                  // float [mm]
        // 4 / 10 = 0.4 mm, equal to NozzleDiameter.
        configuration.VS_Old_Increment = 4f / 10;                                       // float [mm]
        configuration.VS_Old_Offset = 18f / 100;                                        // float [mm]
        configuration.VS_Old_MinSegmentLength = 20f / 100;                              // float [mm]
        configuration.VS_Old_Feed = 0.0218f;                                            // float [mm]
        configuration.VBS_MinSmallWidth = (float)99 / 1000;                             // float [mm]
        configuration.VBS_MinSmallFeed = 3.5f / 100;                                    // float [mm]
        configuration.VBS_MaxSmallWidth = 8.8f / 10;                                    // float [mm]
        configuration.VBS_MaxSmallFeed = 6.29f / 100;                                   // float [mm]
        configuration.VTS_MinSmallWidth = (float)99 / 1000;                             // float [mm]
        configuration.VTS_MinSmallFeed = 1.5f / 100;                                    // float [mm]
        configuration.VTS_MaxSmallWidth = 8.8f / 10;                                    // float [mm]
        configuration.VTS_MaxSmallFeed = 6.54f / 100;                                   // float [mm]
        configuration.IV_InfillFeed = 3.79f / 100;                                      // float [mm]
        configuration.IV_InfillSpeed = 4200;                                            // int [mm/min] (0 = auto)
        configuration.IV_InfillIncrement = 1f;                                          // float [mm]
        configuration.IV_InfillOffset = 22f / 100;                                      // float [mm]
        configuration.IV_InfillRotate = 45f;                                            // float [deg]
        configuration.IV_InfillConnectors = true;                                       // bool
        configuration.IV_InfillStartAdd = 0;                                            // float [mm]
        configuration.IV_InfillEndAdd = 0;                                              // float [mm]
        configuration.EnableFirstLayer = true;                                          // bool
        configuration.FL_ContourFeed = 32.9f / 1000;                                    // float [mm]
        configuration.FL_ContourSpeed = 1500;                                           // int [mm/min] (0 = auto)
        configuration.FL_InnerContourOffset = 4f / 10;                                  // float [mm]
        configuration.FL_InfillFeed = 22.9f / 1000;                                     // float [mm]
        configuration.FL_InfillSpeed = 1800;                                            // int [mm/min] (0 = auto)
        configuration.FL_InfillIncrement = 45f / 100;                                   // float [mm]
        configuration.FL_InfillOffset = 0;                                              // float [mm]
        configuration.FL_SecondLayerLower = 0.0375f;                                    // float [mm]
        configuration.FL_SupportFeed = 32.9f / 1000;                                    // float [mm]
        // 150 / 100 = 1.5, a dimensionless multiplier.
        configuration.FL_InfillIncrementSupportRatio = 150f / 100;                      // float [-]
        configuration.FL_ModelSpace = 0.1f;                                             // float [mm] space between model and support
        configuration.EnableFirstLayerNoRaft = true;                                    // bool
        configuration.FLNR_ContourFeed = 26.3f / 1000;                                  // float [mm]
        configuration.FLNR_ContourSpeed = 1500;                                         // int [mm/min] (0 = auto)
        configuration.FLNR_InnerContourOffset = 4f / 10;                                // float [mm]
        configuration.FLNR_InfillFeed = 18.4f / 1000;                                   // float [mm]
        configuration.FLNR_InfillSpeed = 1800;                                          // int [mm/min] (0 = auto)
        configuration.FLNR_InfillIncrement = 45f / 100;                                 // float [mm]
        // 2 / 10 = 0.2 mm. By contrast, FL_InfillOffset on the raft variant is 0.
        configuration.FLNR_InfillOffset = (2f / 10);                                    // float [mm]
        configuration.FLNR_SupportFeed = 19.8f / 1000;                                  // float [mm]
        configuration.SB_Feed = 27.9f / 1000;                            // float [mm]
        configuration.SB_Speed = 4800;                                   // int [mm/min] (0 = auto)
        // 300 / 100 = 3 mm, the same value as RB_Increment.
        configuration.SB_InfillIncrement = 300f / 100;                   // float [mm]
        configuration.SB_InfillOffset = 500f / 1000;                     // float [mm]
        // The angle is built as 60 + 90 + 15 = 165 degrees. The 15.0f literal makes the whole sum
        // a float.
        configuration.SB_InfillRotate = 60 + 90 + 15.0f;                 // float [deg]
        // 20 is the documented default. Setting this to 0 disables the pyramid logic.
        configuration.SB_PyramidArea = 20;                               // float [mm<sup>2</sup>] (0 = disabled, `20` = default)
        // 60 degrees is the documented default. Setting this to 0 disables the angle rule.
        configuration.SB_PyramidAngle = 60;                              // float [deg] (0 = disabled, `60` = default)
        configuration.SB_HorizontalSpace = 65f / 100;                    // float [mm]
        configuration.SB_HorizontalSpaceOverhang = 4f / 10;              // float [mm]
        configuration.SB_VerticalSpaceTop = 1;                           // [mm]
        // The vertical gap is 1 mm above the support and 0 mm below it.
        configuration.SB_VerticalSpaceBottom = 0;                        // [mm]
        configuration.SB_DefaultAngle = 30;                              // float [deg]
        configuration.SB_MinWidth = 0;                                   // float [mm]
        configuration.SB_MinArea = 0;                                    // float [mm²]
        configuration.SB_MaxUnsupportedOverhangShift = 0.51f;            // float [mm]
        configuration.SG_InfillFeed = 47.9f / 1000;                      // float [mm]
        configuration.SG_InfillSpeed = 4200;                             // int [mm/min] (0 = auto)
        configuration.SG_InfillIncrement = 96f / 100;                    // float [mm]
        configuration.SG_InfillOffset = 2f / 10;                         // float [mm]
        // The angle is built as 60 + 15 = 75 degrees, which is 90 degrees less than
        // SB_InfillRotate (165).
        configuration.SG_InfillRotate = 60 + 15.0f;                      // float [deg]
        configuration.SG_EatSupportBase = 2f / 10;                       // float [mm]
        configuration.SG_Quantity = 2;                                   // int [-]
        configuration.SS_InfillFeed = 32.9f / 1000;                      // float [mm]
        configuration.SS_InfillSpeed = 2100;                             // int [mm/min] (0 = auto)
        configuration.SS_InfillIncrement = 56f / 100;                    // float [mm]
        configuration.SS_InfillOffset = 0;                               // float [mm]
        // 15 * 2 = 30 degrees, matching SB_DefaultAngle.
        configuration.SS_InfillRotate = 15f * 2;                         // float [deg]
        configuration.SS_PrintContour = true;                            // bool
        configuration.SS_ContourFeed = 32.9f / 1000;                     // float [mm]
        configuration.SS_ContourSpeed = 2100;                            // int [mm/min] (0 = auto)
        configuration.SS_ContourOffset = 2f / 10;                        // float [mm]
        configuration.SS_ContourQuantity = 1;                            // int [-]
        configuration.SS_Enlarge = 2;                                    // float [mm]
        configuration.SS_Flood = 0.8f;                                   // float [mm]
        configuration.SS_Quantity = 3;                                   // int [-]
        configuration.SS_SmallMinFeed = 1f / 100;                        // float [mm]
        configuration.SS_SmallMaxFeed = 32.9f / 1000;                    // float [mm]
        configuration.SS_SmallMinWidth = 149f / 1000;                    // float [mm]
        configuration.SS_SmallMaxWidth = 56f / 100;                      // float [mm]
        configuration.SS_EatSupportBase = 2f / 10;                       // float [mm]
        configuration.SS_EatSupportGrid = 2f / 10;                       // float [mm]
        configuration.SS_AntiWarpingRing_Enable = false;                 // bool
        configuration.SBT_Enabled = false;                               // bool
        configuration.EnableBridge = true;                               // bool
        // 310 / 10 = 31 mm.
        configuration.BR_MaxLength = 310f / 10;                          // float [mm]
        configuration.BR_InfillFeed = 45.4f / 1000;                      // float [mm]
        configuration.BR_InfillSpeed = 600;                              // int [mm/min] (0 = auto)
        configuration.BR_InfillIncrement = 8f / 10;                      // float [mm]
        configuration.BR_Offset = 38f / 100;                             // float [mm]
        configuration.BR_Enlarge = 0.608f;                               // float [mm]
        // 17 / 10 = 1.7, a dimensionless multiplier.
        configuration.BR_BridgeContourFeedRatio = 17f / 10;              // float [-]
        configuration.BR_BridgeContourSpeed = 600;                       // int [mm/min] (0 = auto)
        // 10 / 10 = 1.0, which leaves the feed unscaled.
        configuration.BR_BridgeSmallFeedRatio = 10f / 10;                // float [-]
        configuration.BR_BridgeSmallSpeed = 600;                         // int [mm/min] (0 = auto)
        configuration.EnableRaft = true;                                 // bool
        configuration.RaftBaseDoubleContour = true;                      // bool
        // 30 / 100 = 0.3 mm.
        configuration.RB_Feed = 30f / 100;                               // float [mm]
        configuration.RB_Speed = 900;                                    // int [mm/min] (0 = auto)
        configuration.RB_Increment = 3;                                  // float [mm]
        configuration.RB_Offsets = 1.3f;                                 // float [mm]
        configuration.RB_InfillRotate = 0f;                              // float [deg]
        configuration.RB_RG_Enlarge = 9f;                                // float [mm]
        // 4 / 10 = 0.4 mm, which is twice RB_RaftDefaultHeight (0.20 mm).
        configuration.RB_Height = 4f / 10;                               // float [mm]
        configuration.RB_CleaningLineLength = 60;                        // float [mm]
        configuration.RB_RaftDefaultHeight = 0.20f;                      // float [mm]
        // 0.07 * 3 / 3 evaluates to 0.07 mm, apart from float rounding. The multiply and divide by
        // 3 cancel.
        configuration.R2_Feed = 7f / 100 * 3f / 3;                       // float [mm]
        configuration.R2_Speed = 4200;                                   // int [mm/min] (0 = auto)
        configuration.R2_Quantity = 1;                                   // int [-]
        configuration.RG_Feed = 5f / 100;                                // float [mm]
        configuration.RG_Speed = 3600;                                   // int [mm/min] (0 = auto)
        configuration.RG_Increment = 1;                                  // float [mm]
        configuration.RG_InfillRotate = 90;                              // float [deg]
        configuration.RG_Quantity = 2;                                   // int [-]
        configuration.RS_Feed = 34f / 1000;                              // float [mm]
        configuration.RS_Speed = 4800;                                   // int [mm/min] (0 = auto)
        configuration.RS_Increment = 0.4f;                               // float [mm]
        configuration.RS_InfillRotate = 10f;                             // float [deg]
        configuration.RS_Enlarge = 5f;                                   // float [mm]
        configuration.RS_Quantity = 3;                                     // int [-]
        configuration.BRM_Feed = 5f / 100;                                 // float [mm]
        configuration.BRM_Speed = 3600;                                    // int [mm/min] (0 = auto)
        // 0.8 / 2 = 0.4 mm, the same spacing as RS_Increment.
        configuration.BRM_Increment = 8f / 10f / 2;                        // float [mm]
        configuration.BRM_Offset = 2.5f / 10;                              // float [mm]
        configuration.BRM_Quantity = 3;                                    // int [-]

        configuration.R_IdleMoveSpeed = 12000;                             // int [mm/min] (0 = auto)
        // 20 / 10 = 2 mm, the same threshold as R_LiftZMinLength.
        configuration.R_MinLength = 20f / 10;                              // float [mm]
        configuration.R_ForceRetractionOnLayerChange = true;               // bool
        // The retract and re-prime lengths are both 1.2 mm at 2200 mm/min, so R_Back and R_Forward
        // balance each other.
        configuration.R_Back = 1.2f;                                       // float [mm]
        configuration.R_BackSpeed = 2200;                                  // int [mm/min]
        configuration.R_Forward = 1.2f;                                    // float [mm]
        configuration.R_ForwardSpeed = 2200;                               // int [mm/min]
        // Support retraction values of 0 sit next to the 1.2 mm model retraction.
        configuration.R_BackSupport = 0;                                   // float [mm]
        configuration.R_BackSupportSpeed = 0;                              // int [mm/min] (0 = auto)
        configuration.R_ForwardSupport = 0;                                // float [mm]
        configuration.R_ForwardSupportSpeed = 0;                           // int [mm/min] (0 = auto)
        // R_ForwardWasteTower is 1.2 mm, the same as R_Forward.
        configuration.R_ForwardWasteTower = 1.2f;                          // float [mm]
        configuration.R_ForwardSupportWasteTower = 0;                      // float [mm]
        configuration.R_LongJump = 0;                                      // float [mm]
        configuration.R_LongJumpAdd = 0;                                   // float [mm]
        configuration.R_ForwardIdle = 0;                                   // float [mm]
        configuration.R_LiftZEnable = true;                                // bool
        configuration.R_LiftZMinLength = 20f / 10;                         // float [mm]
        // 2 / 10 = 0.2 mm.
        configuration.R_LiftZHeight = 2f / 10;                             // float [mm]
        configuration.R_JumpLiftZ = 0;                                     // float [mm]
        configuration.SeamZigZag = 250 / 1000.0f;                          // float [mm]
        configuration.ContourEntranceLength = 400 / 1000.0f;               // float [mm]
        configuration.ContourEntranceFeed = 0;                             // float [mm]
        configuration.ContourExitLength = 400 / 1000.0f;                   // float [mm]
        configuration.ContourExitFeed = 0;                                 // float [mm]
        // CutContour and CutContourStart are both 0.16 mm, which is twice the 0.08 mm used for the
        // second contour.
        configuration.CutContour = 160 / 1000.0f;                          // float [mm]
        configuration.CutContourStart = 160 / 1000.0f;                     // float [mm]
        configuration.CutContourSecond = 80 / 1000.0f;                     // float [mm]
        configuration.CutContourSecondStart = 80 / 1000.0f;                // float [mm]
        configuration.CutContourSupport = 160 / 1000.0f;                   // float [mm]
        configuration.CutContourSupportStart = 160 / 1000.0f;              // float [mm]
        configuration.SeamAvoidOverhangsShift = 85 / 1000.0f;              // float [mm]
        configuration.CutInfillPushContoursEnabled = false;                  // bool (post-processing)
        // Every extruder number is 0, so model, support and all raft layers are assigned to the
        // same extruder index.
        configuration.ES_ExtruderNrModel = 0;                              // int
        configuration.ES_ExtruderNrSupport = 0;                            // int
        configuration.ES_ExtruderNrRaftLastGrid = 0;                       // int
        configuration.ES_ExtruderNrRaftSurface = 0;                        // int
        configuration.ES_ExtruderNrRaft = 0;                               // int
        configuration.ES_CoolingTower = false;                             // bool
        // 400 / 10 = 40 mm. Together with SizeY the tower footprint is 40 × 16 mm, centred at
        // (275, 287).
        configuration.ES_WasteTowerSizeX = 400f / 10;                      // float [mm]
        configuration.ES_WasteTowerSizeY = 16f;                            // float [mm]
        configuration.ES_WasteTowerCenterX = 275;                          // float [mm]
        configuration.ES_WasteTowerCenterY = 287;                          // float [mm]
        configuration.ES_WasteTowerOffset = 0.44f;                         // float [mm]
        configuration.ES_WasteTowerSpeedModel = 2000;                      // int [mm/min]
        configuration.ES_WasteTowerSpeedSupport = 2000;                    // int [mm/min]
        // 0.0267 mm, equal to SL_ContourFeed.
        configuration.ES_WasteTowerFeedModel = 0.0267f;                    // float [mm]
        configuration.ES_WasteTowerFeedSupport = 0.0267f;                  // float [mm]

        // The layer height is 0.15 mm with a 0.4 mm nozzle. FL_SecondLayerLower (0.0375 mm) is a
        // quarter of this height.
        configuration.SliceThickness = 0.15f;                              // [mm]
        configuration.NozzleDiameter = 0.4f;                               // [mm]

        return configuration;
    }


    /// <summary>
    /// Assigns the same values as CreateBaseProfile, so both entry points yield equal profiles. A
    /// change to a default has to be made in both methods to keep them equal.
    /// </summary>
    public static Configuration CreateBaseProfileClone()
    {
        Configuration configuration = new Configuration();
        configuration.InfillMinimalSegmentLength = 50f / 1000f;              // float [mm]
        // The f suffixes keep this division in float, giving 200 / 1000 = 0.2 mm; plain integer
        // literals would yield 0.
        configuration.InfillMinimalSnakeLength = 200f / 1000f;               // float [mm]
        configuration.SimplifyPolygonModel = 6.25f / 1000f;                  // float [mm]
        configuration.SimplifyPolygonSupport = 62.5f / 1000f;                // float [mm]
        configuration.LayerMinTimeInfillSlow = 15;                           // int [s]
        configuration.PolygonMinTimeContourSlow = 3;                         // float [s]
        configuration.PolygonContourSlowRatio = 1.25f;                       // float [-]
        configuration.MinSpeedLimit = 300;                                   // int [mm/min]
        configuration.ShiftToGenerateTop = 300 / 1000.0f;                    // float [mm]
        configuration.ShiftToGenerateBottom = 80 / 1000.0f;                  // float [mm]
        configuration.ShiftToGenerateBottomDef = 300 / 1000.0f;              // float [mm]
        configuration.AvoidHoles = 0;                                        // float [0/1]
        configuration.AvoidHolesOffset = 0.4f;                               // float [mm]
        configuration.LinearAdvanceKFactorModel = 0;                         // float [0-100]
        configuration.LinearAdvanceKFactorSupport = 0;                       // float [0-100]
        configuration.MinContoursSegmentLength = 300 / 1000.0f;              // float [mm]
        configuration.MinContoursSegmentFeedRatio = 1.2f;                    // float
        configuration.ModelAutoScaleFactorX = 100;                           // float
        configuration.ModelAutoScaleFactorY = 100;                           // float
        configuration.ModelAutoScaleFactorZ = 100;                           // float
        configuration.TempExtruder = 290;                                    // int [C]
        configuration.SupportTempExtruder = 0;                               // int [C]
        configuration.TempBed = 95;                                          // int [C]
        configuration.AutofanMinTime = 15;                                   // float [s]
        configuration.AutofanMinTimeSpeed = 100;                             // int [%]
        configuration.AutofanMaxTime = 30;                                   // float [s]
        configuration.AutofanMaxTimeSpeed = 0;                               // int [%]
        configuration.AutofanFixedEnabled = false;                           // bool
        configuration.AutofanFixedSpeed = 0;                                 // float [%]
        configuration.FiltrationFanSpeed = 0;                                // float [%]
        configuration.VDB_FanSpeed = 0;                                      // int [%]
        configuration.VDT_FanSpeed = 100;                                    // int [%]
        configuration.VT_FanSpeed = 0;                                       // int [%]
        configuration.VB_FanSpeed = 60;                                      // int [%]
        configuration.FL_FanSpeed = 0;                                       // int [%]
        configuration.SG_SS_FanSpeed = 60;                                   // int [%]
        configuration.BR_FanSpeed = 100;                                     // int [%]
        configuration.Raft_FanSpeed = 0;                                     // int [%]
        configuration.SL_ContourQuantity = 3;                                // int [-]
        configuration.SL_PrintContoursFromOutside = true;                    // bool
        configuration.SL_ContourFeed = 26.7f / 1000;                         // float [mm]
        configuration.SL_ContourSpeed = 1000;                                // int [mm/min] (0 = auto)
        configuration.SL_ContourOffset = 200f / 1000 + 20f / 1000;           // float [mm]
        configuration.ShrinkageCompensation = 200f / 1000 + 20f / 1000;      // float [mm]
        configuration.SL_InnerContourFeed = 26.7f / 1000;                    // float [mm]
        configuration.SL_InnerContourSpeed = 1000;                           // int [mm/min] (0 = auto)
        configuration.SL_InnerContourOffset = 440f / 1000;                   // float [mm]
        configuration.SL_OverhangingContourShift = 200f / 1000 + 20f / 1000; // float [mm]
        configuration.SL_OverhangingContoursFeedRatio = 137f / 100;          // float [-]
        configuration.SL_BottomContourShift = 800f / 1000 + 80f / 1000;      // float [mm]
        configuration.SL_BottomContourFeedRatio = 116f / 100;                // float [-]
        configuration.NozzleOffsetHole = 250 / 1000.0f;                      // float[mm]
        configuration.VDB_InfillFeed = (float)47.9 / 1000;                   // float [mm]
        configuration.VDB_InfillSpeed = 3000;                                // int [mm/min] (0 = auto)
        configuration.VDB_InfillIncrement = 600f / 1000 + 50f / 1000;        // float [mm]
        configuration.VDB_InfillOffset = 500f / 1000;                        // float [mm]
        configuration.VDB_InfillRotate = 45;                                 // float [deg]
        configuration.VDB_InfillConnectors = true;                           // bool
        configuration.VDB_PrintContour = true;                               // bool
        configuration.VDB_ContourFeed = (float)47.9 / 1000;                  // float [mm]
        configuration.VDB_ContourSpeed = 1800;                               // int [mm/min] (0 = auto)
        configuration.VDB_ContourOffset = 200f / 1000 + 50f / 1000;          // float [mm]
        configuration.VDB_Enlarge = 2;                                       // float [mm]
        configuration.VDT_InfillFeed = 42.9f / 1000;                         // float [mm]
        configuration.VDT_InfillSpeed = 500;                                 // int [mm/min] (0 = auto)
        configuration.VDT_InfillIncrement = 800f / 1000;                     // float [mm]
        configuration.VDT_InfillOffset = 150f / 1000;                        // float [mm]
        configuration.VDT_InfillRotate = 45;                                 // float [deg]
        configuration.VDT_InfillConnectors = true;                           // bool
        configuration.VT_InfillFeed = 21.9f / 1000;                          // float [mm]
        configuration.VT_InfillSpeed = 2100;                                 // int [mm/min] (0 = auto)
        configuration.VT_InfillIncrement = 36.78f / 100;                     // float [mm]
        configuration.VT_InfillOffset = 76.8f / 1000;                        // float [mm]
        configuration.VT_InfillRotate = 45;                                  // float [deg]
        configuration.VT_InfillConnectors = true;                            // bool
        configuration.VT_Enlarge = 2;                                        // float [mm]
        configuration.VT_Quantity = 7;
        configuration.VT_SurfaceQuantity = 4;
        configuration.VT_InfillSmallMinWidth = 99f / 1000 + 0f / 1000;             // float [mm]
        configuration.VT_InfillSmallMinLength = 1000f / 1000;                      // float [mm]
        configuration.VB_InfillFeed = 27.9f / 1000;                                // float [mm]
        configuration.VB_InfillSpeed = 1200;                                       // int [mm/min] (0 = auto)
        // Same left-to-right float evaluation as in CreateBaseProfile: 0.8 * 7 / 10 + 0 = 0.56 mm.
        configuration.VB_InfillIncrement = 8.0f / 10 * 7.0f / 10 + 0f / 1000;      // float [mm]
        configuration.VB_InfillOffset = 0f / 1000;                                 // float [mm]
        configuration.VB_InfillRotate = 75;                                        // float [deg]
        configuration.VB_InfillConnectors = true;                                  // bool
        configuration.VB_Enlarge = 2;                                              // float [mm]
        configuration.VB_Quantity = 5;
        configuration.VB_SurfaceQuantity = 1;
        configuration.VS_Enable = true;                                                 // bool
        configuration.VS_MinSmallWidth = 99f / 1000;                                    // float [mm]
        configuration.VS_MinSmallFeed = 1.5f / 100;                                     // float [mm]
        configuration.VS_MaxSmallWidth = 8.8f / 10;                                     // float [mm]
        configuration.VS_MaxSmallFeed = 4.79f / 100;                                    // float [mm]
        configuration.VS_MinOneLineWidth = 30f / 100;                                   // float [mm]
        configuration.VS_MinSnakeLength = 600f / 1000;                                  // float [mm]
        configuration.VS_Old_Increment = 4f / 10;                                       // float [mm]
        configuration.VS_Old_Offset = 18f / 100;                                        // float [mm]
        configuration.VS_Old_MinSegmentLength = 20f / 100;                              // float [mm]
        configuration.VS_Old_Feed = 0.0218f;                                            // float [mm]
        configuration.VBS_MinSmallWidth = (float)99 / 1000;                             // float [mm]
        configuration.VBS_MinSmallFeed = 3.5f / 100;                                    // float [mm]
        configuration.VBS_MaxSmallWidth = 8.8f / 10;                                    // float [mm]
        configuration.VBS_MaxSmallFeed = 6.29f / 100;                                   // float [mm]
        configuration.VTS_MinSmallWidth = (float)99 / 1000;                             // float [mm]
        configuration.VTS_MinSmallFeed = 1.5f / 100;                                    // float [mm]
        configuration.VTS_MaxSmallWidth = 8.8f / 10;                                    // float [mm]
        configuration.VTS_MaxSmallFeed = 6.54f / 100;                                   // float [mm]
        configuration.IV_InfillFeed = 3.79f / 100;                                      // float [mm]
        configuration.IV_InfillSpeed = 4200;                                            // int [mm/min] (0 = auto)
        configuration.IV_InfillIncrement = 1f;                                          // float [mm]
        configuration.IV_InfillOffset = 22f / 100;                                      // float [mm]
        configuration.IV_InfillRotate = 45f;                                            // float [deg]
        configuration.IV_InfillConnectors = true;                                       // bool
        configuration.IV_InfillStartAdd = 0;                                            // float [mm]
        configuration.IV_InfillEndAdd = 0;                                              // float [mm]
        configuration.EnableFirstLayer = true;                                          // bool
        configuration.FL_ContourFeed = 32.9f / 1000;                                    // float [mm]
        configuration.FL_ContourSpeed = 1500;                                           // int [mm/min] (0 = auto)
        configuration.FL_InnerContourOffset = 4f / 10;                                  // float [mm]
        configuration.FL_InfillFeed = 22.9f / 1000;                                     // float [mm]
        configuration.FL_InfillSpeed = 1800;                                            // int [mm/min] (0 = auto)
        configuration.FL_InfillIncrement = 45f / 100;                                   // float [mm]
        configuration.FL_InfillOffset = 0;                                              // float [mm]
        configuration.FL_SecondLayerLower = 0.0375f;                                    // float [mm]
        configuration.FL_SupportFeed = 32.9f / 1000;                                    // float [mm]
        configuration.FL_InfillIncrementSupportRatio = 150f / 100;                      // float [-]
        configuration.FL_ModelSpace = 0.1f;                                             // float [mm] space between model and support
        configuration.EnableFirstLayerNoRaft = true;                                    // bool
        configuration.FLNR_ContourFeed = 26.3f / 1000;                                  // float [mm]
        configuration.FLNR_ContourSpeed = 1500;                                         // int [mm/min] (0 = auto)
        configuration.FLNR_InnerContourOffset = 4f / 10;                                // float [mm]
        configuration.FLNR_InfillFeed = 18.4f / 1000;                                   // float [mm]
        configuration.FLNR_InfillSpeed = 1800;                                          // int [mm/min] (0 = auto)
        configuration.FLNR_InfillIncrement = 45f / 100;                                 // float [mm]
        configuration.FLNR_InfillOffset = (2f / 10);                                    // float [mm]
        configuration.FLNR_SupportFeed = 19.8f / 1000;                                  // float [mm]
        configuration.SB_Feed = 27.9f / 1000;                            // float [mm]
        configuration.SB_Speed = 4800;                                   // int [mm/min] (0 = auto)
        configuration.SB_InfillIncrement = 300f / 100;                   // float [mm]
        configuration.SB_InfillOffset = 500f / 1000;                     // float [mm]
        configuration.SB_InfillRotate = 60 + 90 + 15.0f;                 // float [deg]
        configuration.SB_PyramidArea = 20;                               // float [mm<sup>2</sup>] (0 = disabled, `20` = default)
        configuration.SB_PyramidAngle = 60;                              // float [deg] (0 = disabled, `60` = default)
        configuration.SB_HorizontalSpace = 65f / 100;                    // float [mm]
        configuration.SB_HorizontalSpaceOverhang = 4f / 10;              // float [mm]
        configuration.SB_VerticalSpaceTop = 1;                           // [mm]
        configuration.SB_VerticalSpaceBottom = 0;                        // [mm]
        configuration.SB_DefaultAngle = 30;                              // float [deg]
        configuration.SB_MinWidth = 0;                                   // float [mm]
        configuration.SB_MinArea = 0;                                    // float [mm²]
        configuration.SB_MaxUnsupportedOverhangShift = 0.51f;            // float [mm]
        configuration.SG_InfillFeed = 47.9f / 1000;                      // float [mm]
        configuration.SG_InfillSpeed = 4200;                             // int [mm/min] (0 = auto)
        configuration.SG_InfillIncrement = 96f / 100;                    // float [mm]
        configuration.SG_InfillOffset = 2f / 10;                         // float [mm]
        configuration.SG_InfillRotate = 60 + 15.0f;                      // float [deg]
        configuration.SG_EatSupportBase = 2f / 10;                       // float [mm]
        configuration.SG_Quantity = 2;                                   // int [-]
        configuration.SS_InfillFeed = 32.9f / 1000;                      // float [mm]
        configuration.SS_InfillSpeed = 2100;                             // int [mm/min] (0 = auto)
        configuration.SS_InfillIncrement = 56f / 100;                    // float [mm]
        configuration.SS_InfillOffset = 0;                               // float [mm]
        configuration.SS_InfillRotate = 15f * 2;                         // float [deg]
        configuration.SS_PrintContour = true;                            // bool
        configuration.SS_ContourFeed = 32.9f / 1000;                     // float [mm]
        configuration.SS_ContourSpeed = 2100;                            // int [mm/min] (0 = auto)
        configuration.SS_ContourOffset = 2f / 10;                        // float [mm]
        configuration.SS_ContourQuantity = 1;                            // int [-]
        configuration.SS_Enlarge = 2;                                    // float [mm]
        configuration.SS_Flood = 0.8f;                                   // float [mm]
        configuration.SS_Quantity = 3;                                   // int [-]
        configuration.SS_SmallMinFeed = 1f / 100;                        // float [mm]
        configuration.SS_SmallMaxFeed = 32.9f / 1000;                    // float [mm]
        configuration.SS_SmallMinWidth = 149f / 1000;                    // float [mm]
        configuration.SS_SmallMaxWidth = 56f / 100;                      // float [mm]
        configuration.SS_EatSupportBase = 2f / 10;                       // float [mm]
        configuration.SS_EatSupportGrid = 2f / 10;                       // float [mm]
        configuration.SS_AntiWarpingRing_Enable = false;                 // bool
        configuration.SBT_Enabled = false;                               // bool
        configuration.EnableBridge = true;                               // bool
        configuration.BR_MaxLength = 310f / 10;                          // float [mm]
        configuration.BR_InfillFeed = 45.4f / 1000;                      // float [mm]
        configuration.BR_InfillSpeed = 600;                              // int [mm/min] (0 = auto)
        configuration.BR_InfillIncrement = 8f / 10;                      // float [mm]
        configuration.BR_Offset = 38f / 100;                             // float [mm]
        configuration.BR_Enlarge = 0.608f;                               // float [mm]
        configuration.BR_BridgeContourFeedRatio = 17f / 10;              // float [-]
        configuration.BR_BridgeContourSpeed = 600;                       // int [mm/min] (0 = auto)
        configuration.BR_BridgeSmallFeedRatio = 10f / 10;                // float [-]
        configuration.BR_BridgeSmallSpeed = 600;                         // int [mm/min] (0 = auto)
        configuration.EnableRaft = true;                                 // bool
        configuration.RaftBaseDoubleContour = true;                      // bool
        configuration.RB_Feed = 30f / 100;                               // float [mm]
        configuration.RB_Speed = 900;                                    // int [mm/min] (0 = auto)
        configuration.RB_Increment = 3;                                  // float [mm]
        configuration.RB_Offsets = 1.3f;                                 // float [mm]
        configuration.RB_InfillRotate = 0f;                              // float [deg]
        configuration.RB_RG_Enlarge = 9f;                                // float [mm]
        configuration.RB_Height = 4f / 10;                               // float [mm]
        configuration.RB_CleaningLineLength = 60;                        // float [mm]
        configuration.RB_RaftDefaultHeight = 0.20f;                      // float [mm]
        // Cancels to 0.07 mm, as in CreateBaseProfile.
        configuration.R2_Feed = 7f / 100 * 3f / 3;                       // float [mm]
        configuration.R2_Speed = 4200;                                   // int [mm/min] (0 = auto)
        configuration.R2_Quantity = 1;                                   // int [-]
        configuration.RG_Feed = 5f / 100;                                // float [mm]
        configuration.RG_Speed = 3600;                                   // int [mm/min] (0 = auto)
        configuration.RG_Increment = 1;                                  // float [mm]
        configuration.RG_InfillRotate = 90;                              // float [deg]
        configuration.RG_Quantity = 2;                                   // int [-]
        // The leading zero in 034.0f is decimal in C#, since the language has no octal literals,
        // so this is 34 / 1000 = 0.034 mm, the same value the other factory method gives RS_Feed.
        configuration.RS_Feed = 034.0f / 1000;                           // float [mm]
        configuration.RS_Speed = 4800;                                   // int [mm/min] (0 = auto)
        configuration.RS_Increment = 0.4f;                               // float [mm]
        configuration.RS_InfillRotate = 10f;                             // float [deg]
        configuration.RS_Enlarge = 5f;                                   // float [mm]
        configuration.RS_Quantity = 3;                                     // int [-]
        configuration.BRM_Feed = 5f / 100;                                 // float [mm]
        configuration.BRM_Speed = 3600;                                    // int [mm/min] (0 = auto)
        configuration.BRM_Increment = 8f / 10f / 2;                        // float [mm]
        configuration.BRM_Offset = 2.5f / 10;                              // float [mm]
        configuration.BRM_Quantity = 3;                                    // int [-]

        configuration.R_IdleMoveSpeed = 12000;                             // int [mm/min] (0 = auto)
        configuration.R_MinLength = 20f / 10;                              // float [mm]
        configuration.R_ForceRetractionOnLayerChange = true;               // bool
        configuration.R_Back = 1.2f;                                       // float [mm]
        configuration.R_BackSpeed = 2200;                                  // int [mm/min]
        configuration.R_Forward = 1.2f;                                    // float [mm]
        configuration.R_ForwardSpeed = 2200;                               // int [mm/min]
        configuration.R_BackSupport = 0;                                   // float [mm]
        configuration.R_BackSupportSpeed = 0;                              // int [mm/min] (0 = auto)
        configuration.R_ForwardSupport = 0;                                // float [mm]
        configuration.R_ForwardSupportSpeed = 0;                           // int [mm/min] (0 = auto)
        configuration.R_ForwardWasteTower = 1.2f;                          // float [mm]
        configuration.R_ForwardSupportWasteTower = 0;                      // float [mm]
        configuration.R_LongJump = 0;                                      // float [mm]
        configuration.R_LongJumpAdd = 0;                                   // float [mm]
        configuration.R_ForwardIdle = 0;                                   // float [mm]
        configuration.R_LiftZEnable = true;                                // bool
        configuration.R_LiftZMinLength = 20f / 10;                         // float [mm]
        configuration.R_LiftZHeight = 2f / 10;                             // float [mm]
        configuration.R_JumpLiftZ = 0;                                     // float [mm]
        configuration.SeamZigZag = 250 / 1000.0f;                          // float [mm]
        configuration.ContourEntranceLength = 400 / 1000.0f;               // float [mm]
        configuration.ContourEntranceFeed = 0;                             // float [mm]
        configuration.ContourExitLength = 400 / 1000.0f;                   // float [mm]
        configuration.ContourExitFeed = 0;                                 // float [mm]
        configuration.CutContour = 160 / 1000.0f;                          // float [mm]
        configuration.CutContourStart = 160 / 1000.0f;                     // float [mm]
        configuration.CutContourSecond = 80 / 1000.0f;                     // float [mm]
        configuration.CutContourSecondStart = 80 / 1000.0f;                // float [mm]
        configuration.CutContourSupport = 160 / 1000.0f;                   // float [mm]
        configuration.CutContourSupportStart = 160 / 1000.0f;              // float [mm]
        configuration.SeamAvoidOverhangsShift = 85 / 1000.0f;              // float [mm]
        configuration.CutInfillPushContoursEnabled = false;                  // bool (post-processing)
        configuration.ES_ExtruderNrModel = 0;                              // int
        configuration.ES_ExtruderNrSupport = 0;                            // int
        configuration.ES_ExtruderNrRaftLastGrid = 0;                       // int
        configuration.ES_ExtruderNrRaftSurface = 0;                        // int
        configuration.ES_ExtruderNrRaft = 0;                               // int
        configuration.ES_CoolingTower = false;                             // bool
        configuration.ES_WasteTowerSizeX = 400f / 10;                      // float [mm]
        configuration.ES_WasteTowerSizeY = 16f;                            // float [mm]
        configuration.ES_WasteTowerCenterX = 275;                          // float [mm]
        configuration.ES_WasteTowerCenterY = 287;                          // float [mm]
        configuration.ES_WasteTowerOffset = 0.44f;                         // float [mm]
        configuration.ES_WasteTowerSpeedModel = 2000;                      // int [mm/min]
        configuration.ES_WasteTowerSpeedSupport = 2000;                    // int [mm/min]
        configuration.ES_WasteTowerFeedModel = 0.0267f;                    // float [mm]
        configuration.ES_WasteTowerFeedSupport = 0.0267f;                  // float [mm]

        // The cast is redundant because 0.15f is already a float. The value matches
        // CreateBaseProfile.
        configuration.SliceThickness = 0.15f;                       // [mm]
        configuration.NozzleDiameter = 0.4f;                               // [mm]

        return configuration;
    }
}
