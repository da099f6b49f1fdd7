/*
 * Builds two fixed slicer configurations for the printer. Each of the two static factory methods
 * of the partial class ProfileFactory takes no input and returns a new
 * Melvidor.Configuration.Configuration, filled by one object initializer of literal values. They
 * share no state, so every call gives a separate object that a caller can change without touching
 * later results. No value is computed from SliceThickness or NozzleDiameter, even where a comment
 * names a ratio. As written, both methods set the same properties to equal values. Only the
 * grouping, order and literal form differ (1 against 1f, 10f against 10), so they stay equal only
 * if both are edited.
 */
namespace PrintProfiles5
{
    /// <summary>
    /// Melvidor M200 by default has several build-in printing profiles. Profiles created here are not connected with Layer Thicknes.
    /// </summary>
    
    

    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns default basic configuration for rapid printing - not connected with Layer Thiskness.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile8()
        {
            // The constructor runs first, then these assignments in textual order, so any property
            // not listed keeps the constructor's value. The #region lines only fold code in the
            // editor and have no effect on the result. Ratios noted in comments are not computed:
            // VS_MaxSmallWidth stays 0.88, which is 2.2 × 0.4, even if NozzleDiameter changes. An
            // integer literal such as LinearAdvanceKFactorModel = 0 compiles whether the property
            // is integral or float. A fractional literal needs the f suffix if the property is
            // float.
            return new Melvidor.Configuration.Configuration()
            {
                //additional configuration parameters 
                #region Additional configuration parameters

                //Minimal distance between polygon points during infilling - in mm (smaller value - smoother shapes, larger number of lines printed)
                InfillMinimalSegmentLength = 0.05f,
                //If distance between two points during infilling is greater then InfillMinimalSnakeLength is than between points snake is always build - in mm
                InfillMinimalSnakeLength = 0.2f,
                //Distance from original contour for reducing nunmber of segments - in mm - updated v.2.0.5
                SimplifyPolygonModel = 0.0062f,
                //Same as above but for support - updated v.2.0.5
                SimplifyPolygonSupport = 0.0625f,
                //If printing time for 1 layer is lower then LayerMinTimeInfillSlow (in seconds) than extruder is printing additional material by slowing down, if 0 no slowing down is performed
                LayerMinTimeInfillSlow = 10,
                //If printing time for 1 second is lower then PolygonMinTimeContourSlow (in seconds) than contours are printed slower, if 0 no slowing down is performed
                PolygonMinTimeContourSlow = 5,
                //(not more then 80% of Speed) - same as above but for model and support contours
                PolygonContourSlowRatio = 1.2f,
                //Limit of speed in mm/min - if speed is exceeding this value, then printing speed is reduced to this value
                MinSpeedLimit = 300,
                //Shift G-code z-position on top to generate missing slices (as percentage of Nozzle Diameter) - if slicing script is generating exception with missing slises this is the parameter that need to modify...
                ShiftToGenerateTop = 0.3f,
                //...same as above but for bottom
                ShiftToGenerateBottom = 0.08f,
                //same as above but and only if above parameters are not found in configuration file, this coefficient is used to avoid wrong slicing - updated v.2.6.1
                ShiftToGenerateBottomDef = 0.3f,
                //avoid endings of solid slices in the middle of INFILL - in mm 
                AvoidHoles = 0f,
                //offset for the above option 
                AvoidHolesOffset = 0.4f,

                //Linear Advance K-Factor for model - updayed v2.5.2
                LinearAdvanceKFactorModel = 0,
                //Linear Advance K-Factor for - updated v.2.5.2
                LinearAdvanceKFactorSupport = 0,

                MinContoursSegmentLength = 0.2f,      //Min contours segments length in mm (v.2.9.9)
                MinContoursSegmentFeedRatio = 1.05f,  //Min contours segments Ratio - (v.2.9.9)  

                //Autoscaling factor in X axis in percentage
                ModelAutoScaleFactorX = 100f,
                //Autoscaling factor in Y axis in percentage
                ModelAutoScaleFactorY = 100f,
                //Autoscaling factor in Z axis in percentage
                ModelAutoScaleFactorZ = 100f,
                #endregion Additional configuration parameters

                #region T1 THERMALS
                //TEMPERATURES
                TempExtruder = 230,
                SupportTempExtruder = 0,
                TempBed = 40,  //#72# 3-5 PROFILE : (1.0)
                #endregion T1 THERMALS

                #region T2 FANS
                //FANS
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 20f,
                AutofanMaxTimeSpeed = 60,
                AutofanFixedSpeed = 60,
                AutofanFixedEnabled = false,
                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,
                #endregion T2 FANS
                
                #region V0 GENERAL

                //CONTOURS AND OFFSETS
                SL_ContourQuantity = 3,   // #73
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0267f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0252f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 0.85f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 0.7f,

                NozzleOffsetHole = 0.28f,

                #endregion V0 GENERAL

                 #region V1 INFILLS

		#region VDB DIO
		VDB_InfillFeed = 0.0379f,
                VDB_InfillSpeed = 1800,
                VDB_InfillIncrement = 0.65f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0379f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.25f,
                VDB_Enlarge = 2f,
		#endregion VDB DIO

		#region VDT TOP DIO
		VDT_InfillFeed = 0.0404f ,
                VDT_InfillSpeed = 1500,
                VDT_InfillIncrement = 0.6f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

		#endregion VDT TOP DIO

		#region VT TOP INFILL
		VT_InfillFeed = 0.0209f  ,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.3678f,
                VT_InfillOffset = 0.15f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4, //#741
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1,
		#endregion VT TOP INFILL

		#region VB BOTTOM INFILL
		VB_InfillFeed = 0.018f  ,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.53f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,// #74
		#endregion VB BOTTOM INFILL


 		#region VS SIDE INFILL AUTOLAYER 
                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,

                VS_MaxSmallWidth = 0.88f,       //2.2 * Nozzle Diameter
                VS_MaxSmallFeed = 0.0417f,
               
                VS_MinOneLineWidth = 0.3f,      //hex v2.1.10
                VS_MinSnakeLength = 0.4f,      //#78.2 added in v 2.1.8

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0189f,

		     VBS_MinSmallWidth = 0.099f,
		     VBS_MinSmallFeed = 0.02f,

		     VBS_MaxSmallWidth = 0.88f,       //2.2 * Nozzle Diameter      
                    VBS_MaxSmallFeed = 0.0304f,      //#116
		#endregion VS AUTOLAYER   


		#region VT TURBO TOP StandardTurbo 
		VTS_MinSmallWidth    = 0.099f,
		VTS_MinSmallFeed     = 0.008f,
            
		VTS_MaxSmallWidth    = 0.88f,       //2.2 * Nozzle Diameter      
                VTS_MaxSmallFeed     = 0.0504f,      //#116
		#endregion VT TURBO TOP StandardTurbo



		#region IV INFILL VIRTUAL
		IV_InfillFeed = 0.0379f  ,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0,//#81
                IV_InfillEndAdd = 0,  //#81
		#endregion IV INFILL VIRTUAL

                #endregion V1 INFILLS

                #region V2 LAYERS
                 #region FL FIRST LAYER
		EnableFirstLayer            = true,
		 FL_ContourFeed              = 0.0324f,     // #95
		 FL_ContourSpeed             = 900 ,
		 FL_InnerContourOffset       = 0.44f,
		 FL_InfillFeed               = 0.0304f,     // #95
		 FL_InfillSpeed              = 900,
		 FL_InfillIncrement          = 0.5f,
		 FL_InfillOffset             = 0f,
		FL_SecondLayerLower          = 0.0375f,     // #718
		 FL_SupportFeed              = 0.0254f,
		 FL_InfillIncrementSupportRatio  = 1.5f,
		 FL_ModelSpace                   = 0.19f ,
		 #endregion FL FIRST LAYER


		 #region FLNR FIRST LAYER NO RAFT
		EnableFirstLayerNoRaft     = true,
		 FLNR_ContourFeed           = 0.0259f,   // #95
		 FLNR_ContourSpeed          = 900,
		 FLNR_InnerContourOffset    = 0.44f,
		 FLNR_InfillFeed            = 0.0243f,   // #95
		 FLNR_InfillSpeed           = 900,
		 FLNR_InfillIncrement       = 0.5f,
		 FLNR_InfillOffset          = 0.2f,
		 FLNR_SupportFeed           = 0.0153f,
		 #endregion FLNR FIRST LAYER NO RAFT
                #endregion V2 LAYERS

                #region V3 SUPPORTS
                #region SB SUPPORTS BODY    update v2.5.0 to hex support
		 SB_Feed                     = 0.0222f ,
		 SB_Speed                    = 2600 ,
		 SB_InfillIncrement          = 2.75f,
		 SB_InfillOffset             = 0.5f,
		 SB_InfillRotate             = 90f ,

		 SB_PyramidArea              = 0f,
		 SB_PyramidAngle             = 60f,

		 SB_HorizontalSpace          = 0.6f,
		 SB_HorizontalSpaceOverhang  = 0.4f,

		 SB_VerticalSpaceTop         = 1,
		 SB_VerticalSpaceBottom      = 0,

		 SB_DefaultAngle             = 30f,
		 SB_MinWidth                 = 0.44f,
		 SB_MinArea                  = 0.44f,
		 SB_MaxUnsupportedOverhangShift = 0.51f,

		SB_DivideSupportEveryXMillimeters = 0f,
		SB_DivideSupportXYIncrement       = 0f,
		SB_DivideSupportXYWidth  = 0f,

		SB_ModelOffsetDistance  = 10f,   // in 2.7.2 offset not equal 10x10 over model boundaries will be attached to model offset/supprts dencity based
		SB_ModelOffsetMinWidth  = 0.6f,  // support wall thicknes
		#endregion SB  order may be different

		#region SG GRID
		 SG_InfillFeed               = 0.0417f ,
		 SG_InfillSpeed              = 1500,
		 SG_InfillIncrement          = 0.84f,
		 SG_InfillOffset             = 0.2f,
		 SG_InfillRotate             = 0f,
		 SG_EatSupportBase           = 0.2f,        // #75-1
		 SG_Quantity                 = 0,          // #75-2
		#endregion SG  

		#region SS SURFACE
		 SS_InfillFeed               = 0.0335f ,
		 SS_InfillSpeed              = 2100,
		 SS_InfillIncrement          = 0.62f,
		 SS_InfillOffset             = 0f,
		 SS_InfillRotate             = 0f,
		 SS_PrintContour             = true,
		 SS_ContourFeed              = 0.0335f ,
		 SS_ContourSpeed             = 2400,
		 SS_ContourOffset            = 0.2f,
		 SS_ContourQuantity          = 1,
		 SS_Enlarge                  = 0.8f,       // #715
		 SS_Flood                    = 0f,

		 SS_Quantity                 = 4,        // #73
		 SS_SmallMinFeed             = 0.01f, 
		 SS_SmallMaxFeed             = 0.0335f,  //vs & autolayer feed
		 SS_SmallMinWidth            = 0.149f,    
		 SS_SmallMaxWidth            = 0.62f,   

		 SS_EatSupportBase           = 0.4f,       //#77-1
		 SS_EatSupportGrid           = 0.4f,       //#77-2
		#endregion SS

		#region ANTI WARPING RING
		SS_AntiWarpingRing_Enable    = false,
		#endregion ANTI_WARPING RING

		#region SBT Support Top
		 SBT_Enabled                = false,
		 SBT_InfillRotate           = 45f,
		 SBT_Flood                  = 1f,
		#endregion SBT SUPPORT TOP
                #endregion V3 SUPPORTS

                #region V4 BRIDGES
		EnableBridge      = true,
		 BR_MaxLength       = 30f,

		 BR_InfillFeed      = 0.0329f,     //#718
		 BR_InfillSpeed     = 700 ,
		 BR_InfillIncrement = 0.38f,
		 BR_Offset          = 0.28f,
		 BR_Enlarge         = 0.448f,      //#723

		 BR_BridgeContourFeedRatio      = 1.4f,
		 BR_BridgeContourSpeed          = 1200,
		 BR_BridgeSmallFeedRatio        = 1,
		 BR_BridgeSmallSpeed            = 1200,
		#endregion V4 BRIDGES

		#region V5 RAFTS
		EnableRaft                = true,
		RaftBaseDoubleContour     = true,

                #region RB RAFT BASE
		 RB_Feed                     = 0.3f ,
		 RB_Speed                    = 600 ,
		 RB_Increment                = 4f,
		 RB_Offsets                  = 1.3f,
		 RB_InfillRotate             = 0f,
		 RB_RG_Enlarge               = 9f,
		 RB_Height                   = 0.25f,
		 RB_CleaningLineLength       = 60f,
		 RB_RaftDefaultHeight        = 0.2f,
		#endregion RB RAFT BASE

		#region R2 RAFT LAYER 2
		 R2_Feed                     = 0.07f,
		 R2_Speed                    = 4200,
		 R2_Quantity                 = 1,  
		#endregion R2 RAFT LAYER 2

		#region RG RAFT GRID
		 RG_Feed                     = 0.05f,
		 RG_Speed                    = 3600,
		 RG_Increment                = 1f,
		 RG_InfillRotate             = 90f,
		 RG_Quantity                 = 2,
		#endregion RG RAFT GRID

		#region RS RAFT SURFACE
		 RS_Feed                     = 0.037f,
		 RS_Speed                    = 3000,
		 RS_Increment                = 0.45f,
		 RS_InfillRotate             = 10f,
		 RS_Enlarge                  = 5f,
		 RS_Quantity                 = 3,
		#endregion RS RAFT SURFACE

		#region RaftBRM - Raft Brim
		 BRM_Feed                    = 0.05f,
		 BRM_Speed                   = 2100,
		 BRM_Increment                = 0.45f  ,
		 BRM_Offset                   = 0f    ,
		 BRM_Quantity                 = 3,
		#endregion RaftBRM - Raft Brim
                #endregion V5 RAFTS

                #region V6 RETRACT
                #region RETRACT
                R_IdleMoveSpeed           = 7200  ,
                 R_MinLength               = 2,
                 R_ForceRetractionOnLayerChange = true,
                 R_Back                   = 0.8f ,
                 R_BackSpeed              = 3600,
                 R_Forward                = 0.81f ,
                 R_ForwardSpeed           = 3600,
                 R_BackSupport            = 0f ,
                 R_BackSupportSpeed       = 0,
                 R_ForwardSupport         = 0f ,
                 R_ForwardSupportSpeed    = 0 ,
                 R_ForwardWasteTower      = 0.81f ,
                 R_ForwardSupportWasteTower = 0f,
                 R_LongJump               = 0f ,
                 R_LongJumpAdd            = 0f ,

                 R_ForwardIdle            = 0f,  //#78.1

                 R_LiftZEnable = true,
                 //zlift enable - updated v.2.7.1 #78
                 R_LiftZMinLength = 2f,
                 //if retract length is above this value - Z Lift is applied (updated v.2.7.1 #78)
                 R_LiftZHeight    = 0.2f,
                 //amount of z to lift (updated v.2.7.1 #78)
                 R_JumpLiftZ      = 1f,
 
                #endregion RETRACT
                #endregion V6 RETRACT
                #region V7 START FINISH SEAM
                #region STARTFINISH
		 SeamZigZag                  = 0.25f,

		 ContourEntranceLength       = 0.3f,
		 ContourEntranceFeed         = 0.0267f,

		 ContourExitLength           = 0.3f  ,
		 ContourExitFeed             = 0.0267f,

		 CutContour                  = 0.16f ,
		 CutContourStart             = 0.24f ,
		 CutContourSecond            = 0.16f ,
		 CutContourSecondStart       = 0.16f,
		 CutContourSupport           = 0.16f ,
		 CutContourSupportStart      = 0.16f,

		 SeamAvoidOverhangsShift     = 0.085f,
		#endregion STARTFINISH
                #endregion V7 START FINISH SEAM
                #region V8 FANALL
                #region HEX INFILL
		CutInfillPushContoursEnabled   = false,
                #endregion HEX INFILL
                #endregion V8 FANALL
                #region V9 EXTRUDERSWITCH
                #region EXTRUDERSWITCH
		ES_ExtruderNrModel         = 0,
		ES_ExtruderNrSupport       = 0,
		ES_ExtruderNrRaftLastGrid  = 0,
		ES_ExtruderNrRaftSurface   = 0,
		ES_ExtruderNrRaft          = 0,
		ES_RetractionBeforeChangeToModel       = 0f,
		ES_RetractionBeforeChangeToModelSpeed  = 480, //#85 - updated
		ES_PurgeAfterChangeToModel             = 0f,
		ES_PurgeAfterChangeToModelSpeed        = 480, //#85 - updated
		ES_RetractionBeforeChangeToSupport     = 0f,
		ES_RetractionBeforeChangeToSupportSpeed=480 , //#85 - updated
		ES_PurgeAfterChangeToSupport           = 0f,
		ES_PurgeAfterChangeToSupportSpeed      = 480, //#85 - updated
		ES_SleepTimeBeforeBrushing             = 0,
		ES_BrushingTimes                       = 0  ,
		ES_CoolingTower                        = false   ,

		ES_WasteTowerSizeX                     = 40,
		ES_WasteTowerSizeY                     = 16,
		ES_WasteTowerCenterX                   = 120,
		ES_WasteTowerCenterY                   = 278,
		ES_WasteTowerOffset                    = 0.48f,
		ES_WasteTowerSpeedModel                = 2000  ,
		ES_WasteTowerSpeedSupport              = 2000  ,
		ES_WasteTowerFeedModel                 = 0.0267f  ,
		ES_WasteTowerFeedSupport               = 0.0267f  ,
		ES_SupportOffsetZ                      = 0,
                #endregion EXTRUDERSWITCH
#endregion V9 EXTRUDERSWITCH
		#region MISC OTHERS
		SliceThickness = 0.15f,
		NozzleDiameter = 0.4f
#endregion MISC OTHERS
            };
        }

        /// <summary>
        /// Returns alternate basic configuration for rapid printing - not connected with Layer Thiskness.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile13()
        {
            // The same initializer pattern as CreateDefaultProfile8, in a different order:
            // VS_Old_Feed comes before VS_Old_Increment here, and the autolayer groups are
            // labelled differently. The result depends only on which property gets which value,
            // not on where it sits. The trailing comments mostly repeat the property name with a
            // numbered tag, and the ratio notes, such as "2.2 * Nozzle Diameter", describe
            // literals that are never recalculated. To make this profile differ from the default
            // one, change the value here alone. Properties left out keep the Configuration
            // constructor's values.
            return new Melvidor.Configuration.Configuration()
            {
		#region GENERAL
		 InfillMinimalSegmentLength    = 0.05f  ,  //InfillMinimalSegmentLength #2
		 InfillMinimalSnakeLength      = 0.2f   ,  //InfillMinimalSnakeLength
		 SimplifyPolygonModel          = 0.0062f  ,  //SimplifyPolygonModel #25
		 SimplifyPolygonSupport        = 0.0625f  ,  //SimplifyPolygonSupport #25
		 LayerMinTimeInfillSlow        = 10       ,  //LayerMinTimeInfillSlow
		 PolygonMinTimeContourSlow     = 5        ,  //PolygonMinTimeContourSlow
		 PolygonContourSlowRatio       = 1.2f     ,  //not more then 80% of Speed - same for model and support contours
		 MinSpeedLimit                 = 300      ,  //MinSpeedLimit#54
		 ShiftToGenerateTop            = 0.3f     ,  //ShiftToGenerateTop #32-1
		 ShiftToGenerateBottom         = 0.08f    ,  //ShiftToGenerateBottom   #32-2
		 ShiftToGenerateBottomDef      = 0.3f     ,  //ShiftToGenerateBottomDef #32-3 - seems like a little bug in sliceng process, set default to 0.3 here
		 AvoidHoles                    = 0f       ,  //avoid endings of solid slices in the middle of INFILL - in mm
		 AvoidHolesOffset              = 0.4f     ,  //offset for the above option

		LinearAdvanceKFactorModel      = 0f       , //updated v.2.5.2

		 LinearAdvanceKFactorSupport   = 0f       , //updated v.2.5.2

		 MinContoursSegmentLength      = 0.2f     , //Min contours segments length in mm (v.2.9.9)
		 MinContoursSegmentFeedRatio   = 1.05f    , //Min contours segments Ratio - (v.2.9.9)  

                //Autoscaling factor in X axis in percentage
                ModelAutoScaleFactorX = 100f,
                //Autoscaling factor in Y axis in percentage
                ModelAutoScaleFactorY = 100f,
                //Autoscaling factor in Z axis in percentage
                ModelAutoScaleFactorZ = 100f,		
	            #endregion GENERAL

		#region THERMALS
                TempExtruder = 230,
                SupportTempExtruder = 0,
                TempBed = 40,  //#72# 3-5 PROFILE : (1.0)
		#endregion THERMALS

                #region FANS
                AutofanMinTime = 10f,                        //AutofanMinTIme
                AutofanMinTimeSpeed = 100,                   //AutofanMinTimeSpeed
                AutofanMaxTime = 20f,                        //AutofanTimeMaxTime
                AutofanMaxTimeSpeed = 60,                    //AutofanTimeMaxTimeSpeed
                AutofanFixedSpeed = 60,
                AutofanFixedEnabled = false,

                FiltrationFanSpeed  = 0f,

		VDB_FanSpeed         = 0  ,            
		VDT_FanSpeed         = 100  ,          
		VT_FanSpeed          = 0 ,             
		VB_FanSpeed          = 100  ,          
		FL_FanSpeed          = 100 ,           
		SG_SS_FanSpeed       = 100 , 
		BR_FanSpeed          = 100 , 
		Raft_FanSpeed        = 0 ,
		#endregion FANS
                
                #region V0 GENERAL

		//CONTOURS AND OFFSETS
		 SL_ContourQuantity     = 3,     //OuterContourQuanityAtFirstLayer #73
		 SL_PrintContoursFromOutside = true,

		 SL_ContourFeed         = 0.0267f ,  //OuterContourFeedAtFirstLayer
		 SL_ContourSpeed        = 1200 ,    //OuterContourSpeedAtFirstLayer

		 SL_ContourOffset       = 0.22f,    //OuterContourOffsetAtFirstLayer  #22, #29
		 ShrinkageCompensation  = 0.22f,

		 SL_InnerContourFeed   = 0.0252f ,   //InnerContourFeedAtFirstLayer
		 SL_InnerContourSpeed  = 1200 ,      //InnerContourSpeedAtFirstLayer
		 SL_InnerContourOffset = 0.44f,      //InnerContourOffsetAtFirstLayer #26

     		 SL_OverhangingContourShift = 0.22f,   //OverhangingContourShift #30
		 SL_OverhangingContoursFeedRatio = 0.85f,  //OverhangingContoursFeedRatio

     		 SL_BottomContourShift = 0.88f,         //OuterContourOffsetAtFirstLayer  #31
		 SL_BottomContourFeedRatio = 0.7f,      //OuterContourOffsetAtFirstLayer

		 NozzleOffsetHole       = 0.28f,            //#719
		#endregion V0 GENERAL


                #region V1 INFILLS
                #region VDB_
		VDB_InfillFeed        = 0.0379f  ,  //VDB_InfillFeed
		VDB_InfillSpeed       = 1800  ,     //VDB_InfillSpeed
		VDB_InfillIncrement   = 0.65f,      //VDB_InfillIncrement
		VDB_InfillOffset      = 0.25f,      //VDB_InfillOffset  #23 #28
		VDB_InfillRotate      = 45f,        //VDB_InfillRotate
		VDB_InfillConnectors  = true,       //VDB_InfillConnectors

		VDB_PrintContour      = true,       //#1000
		VDB_ContourFeed       = 0.0379f  ,    //VDB_ContourFeed
		VDB_ContourSpeed      = 2400  ,      //VDB_ContourSpeed
		VDB_ContourOffset     = 0.25f,      //VDB_ContourOffset #27
		VDB_Enlarge           = 2f,         //VDB_Enlarge
		#endregion VDB_

		#region VDT_
		VDT_InfillFeed        = 0.0404f  ,   //VDT_InfillFeed
		VDT_InfillSpeed       = 1500  ,      //VDT_InfillSpeed
		VDT_InfillIncrement   = 0.6f,        //VDT_InfillIncrement
		VDT_InfillOffset      = 0.2f,        //VDT_InfillOffset #9
		VDT_InfillRotate      = 45f,         //VDT_InfillRotate
		VDT_InfillConnectors  = true,        //VDT_InfillConnectors
		#endregion VDT_

		#region VT_ Top Infill
		VT_InfillFeed        = 0.0209f  ,  //VT_InfillFeed
		VT_InfillSpeed       = 2000  ,     //VT_InfillSpeed
		VT_InfillIncrement   = 0.3678f,    //VT_InfillIncrement
		VT_InfillOffset      = 0.15f,      //VT_InfillOffset #1
		VT_InfillRotate      = 45f,        //VT_InfillRotate
		VT_InfillConnectors  = true,       //VT_InfillConnectors
		VT_Enlarge           = 2f,         //VT_Enlarge
		VT_Quantity          = 7,          //VT_Quantity
		VT_SurfaceQuantity  = 4, //VT_SurfaceQuantity #741
		VT_InfillSmallMinWidth = 0.099f,
		VT_InfillSmallMinLength = 1f,
		#endregion VT_

		#region VB_ Bottom Infill
		VB_InfillFeed        = 0.018f  ,  //VB_InfillFeed
		VB_InfillSpeed       = 1200  ,     //VB_InfillSpeed
		VB_InfillIncrement   = 0.53f,      //VB_InfillIncrement
		VB_InfillOffset      = 0f,         //VB_InfillOffset #24
		VB_InfillRotate      = 75f,        //VB_InfillRotate
		VB_InfillConnectors  = true,       //VB_InfillConnectors
		VB_Enlarge           = 2f,         //VB_Enlarge
		VB_Quantity          = 4,          //VB_Quantity
		VB_SurfaceQuantity   = 1,           //VB_SurfaceQuantity  # 74
		#endregion VB_

 		#region VS_SideInfillAutoLayer
		VS_Enable              = true,  //VS_Enable
  		VS_MinSmallWidth       = 0.099f,      //VS_MinSmallWidth
 		VS_MinSmallFeed        = 0.01f,     //VS_MinSmallFeed

		VS_MaxSmallWidth       = 0.88f,      //VS_MaxSmallWidth     (2.2 * Nozzle Diameter)
		VS_MaxSmallFeed        = 0.0417f,      //VS_MaxSmallFeed

		VS_Old_Feed                 = 0.0189f,
		VS_Old_Increment            = 0.4f,   //VS_Old_Increment
		VS_Old_Offset               = 0.18f,
		VS_Old_MinSegmentLength     = 0.2f,

  		VS_MinOneLineWidth     = 0.3f,      //VS_MinOneLineWidth #2.1.10
		VS_MinSnakeLength = 0.4f,      //#78.2 added in v 2.1.8
		#endregion VS_SideInfillAutoLayer

 		#region VBS_BottomInfillAutoLayer
		VBS_MinSmallWidth       = 0.099f,      //VBS_MinSmallWidth
		VBS_MinSmallFeed        = 0.02f,        //VBS_MinSmallFeed
            
		VBS_MaxSmallWidth       = 0.88f,       //VBS_MaxSmallWidth  (2.2 * Nozzle Diameter)      
                VBS_MaxSmallFeed = 0.0304f,      //VBS_MaxSmallFeed  updated #116
		#endregion VBS_BottomInfillAutoLayer   



		#region VTS_SideInfillAutoLayer
		VTS_MinSmallWidth       = 0.099f,      //VTS_MinSmallWidth
		VTS_MinSmallFeed        = 0.008f,        //VTS_MinSmallFeed
            
		VTS_MaxSmallWidth       = 0.88f,       //VTS_MaxSmallWidth  (2.2 * Nozzle Diameter)      
                VTS_MaxSmallFeed = 0.0504f,      //VTS_MaxSmallFeed    updated #116
		#endregion VTS_SideInfillAutoLayer


		#region IV_ Infill Vitrual Layer
		IV_InfillFeed        = 0.0379f  ,  //IV_InfillFeed
		IV_InfillSpeed       = 4200  ,     //IV_InfillSpeed
		IV_InfillIncrement   = 1f   ,      //IV_InfillIncrement
		IV_InfillOffset      = 0.22f,      //IV_InfillOffset  #25
		IV_InfillRotate      = 45f,        //IV_InfillRotate
		IV_InfillConnectors  = true,       //IV_InfillConnectors
		IV_InfillStartAdd    = 0 ,          //IV_InfillStartAdd#81
		IV_InfillEndAdd      = 0,           //IV_InfillEndAdd#81
		#endregion IV_ Infill Vitrual Layer
                #endregion V INFILLS

                #region V2 LAYERS
                #region FL First Layer
		EnableFirstLayer            = true,
		 FL_ContourFeed              = 0.0324f,     // #95
		 FL_ContourSpeed             = 900 ,
		 FL_InnerContourOffset       = 0.44f,
		 FL_InfillFeed               = 0.0304f,     // #95
		 FL_InfillSpeed              = 900,
		 FL_InfillIncrement          = 0.5f,
		 FL_InfillOffset             = 0f,
		FL_SecondLayerLower          = 0.0375f,     // #718
		 FL_SupportFeed              = 0.0254f,
		 FL_InfillIncrementSupportRatio  = 1.5f,
		 FL_ModelSpace                   = 0.19f ,
		#endregion FL First Layer


		#region FLNR First Layer NO RAFT
		EnableFirstLayerNoRaft     = true,
		 FLNR_ContourFeed           = 0.0259f,   // #95
		 FLNR_ContourSpeed          = 900 ,
		 FLNR_InnerContourOffset    = 0.44f,
		 FLNR_InfillFeed            = 0.0243f,   // #95
		 FLNR_InfillSpeed           = 900 ,
		 FLNR_InfillIncrement       = 0.5f,
		 FLNR_InfillOffset          = 0.2f,
		 FLNR_SupportFeed           = 0.0153f,
                #endregion FLNR First Layer NO RAFT
                #endregion V2 LAYERS

                #region V3 SUPPORTS
                #region SB Support Body
		 SB_Feed                     = 0.0222f,
		 SB_Speed                    = 2600 ,
		 SB_InfillIncrement          = 2.75f  ,
		 SB_InfillOffset             = 0.5f,
		 SB_InfillRotate             = 90f ,

		 SB_PyramidArea              = 0f,
		 SB_PyramidAngle             = 60f,

		 SB_HorizontalSpace          = 0.6f,
		 SB_HorizontalSpaceOverhang  = 0.4f,

		 SB_VerticalSpaceTop         = 1,
		 SB_VerticalSpaceBottom      = 0,

		 SB_DefaultAngle             = 30f,
		 SB_MinWidth                 = 0.44f,
		 SB_MinArea                  = 0.44f,
		 SB_MaxUnsupportedOverhangShift = 0.51f,

		SB_DivideSupportEveryXMillimeters = 0f,
		SB_DivideSupportXYIncrement       = 0f,
		SB_DivideSupportXYWidth  = 0f,
                SB_ModelOffsetDistance = 10,
                SB_ModelOffsetMinWidth = 0.6f,
                #endregion Support Body    order may be different

                #region Support Grid
                SG_InfillFeed = 0.0417f,
                SG_InfillSpeed = 1500,
                SG_InfillIncrement = 0.84f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 0,
                #endregion Support Grid 

                #region Support Surface

                SS_InfillFeed = 0.0335f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.62f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 0f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0335f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 0.8f,
                SS_Flood = 0f,

                SS_Quantity = 4,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0335f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.62f,

                SS_EatSupportBase = 0.4f,
                SS_EatSupportGrid = 0.4f,
                #endregion Support Surface
		
		#region Anti Warping Ring
		SS_AntiWarpingRing_Enable    = false,
		#endregion AntiWarpingRing support - model as per #2.1.1.1 requirements

		#region Support Top
		 SBT_Enabled                = false,
		 SBT_InfillRotate           = 45f,
		 SBT_Flood                  = 1f,
		#endregion Support Top

                #endregion V3 SUPPORTS

                #region V4 BRIDGES
                EnableBridge = true,
                BR_MaxLength = 30f,

                BR_InfillFeed = 0.0329f,
                BR_InfillSpeed = 700,
                BR_InfillIncrement = 0.38f,
                BR_Offset = 0.28f,
                BR_Enlarge = 0.448f  ,

                BR_BridgeContourFeedRatio = 1.4f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1,
                BR_BridgeSmallSpeed = 1200,
                #endregion V4 BRIDGES

                #region V5 RAFTS

		EnableRaft                = true,  //Raft #8.1
		RaftBaseDoubleContour     = true,       //RaftBaseDoubleContour #12

		#region Raft Base
		 RB_Feed                    = 0.3f ,      //RaftBase_Feed
		 RB_Speed                   = 600 ,       //RaftBase_Speed
		 RB_Increment               = 4f,         //RaftBase_Increment
		 RB_Offsets                 = 1.3f,       //RaftBase_Offsets
		 RB_InfillRotate            = 0f,         //RaftBase_InfillRotate #13
		 RB_RG_Enlarge              = 9f,         //RaftBase_RG_Enlarge #14
		 RB_Height                  = 0.25f ,     //RaftBase_Height #15
		 RB_CleaningLineLength      = 60f,        //RaftBase_CleaningLineLength #16
		 RB_RaftDefaultHeight       = 0.2f,       //RaftBase_RaftDefaultHeight #17 
		#endregion Raft Base

		#region Raft Layer2
		 R2_Feed                    = 0.07f,      //Raft2_Feed #9.1
		 R2_Speed                   = 4200,      //Raft2_Speed #9.2
		 R2_Quantity                = 1,          //Raft2_Quantity #9.3
		#endregion Raft Layer2

		#region Raft Grid
		 RG_Feed                    = 0.05f,      //RaftGrid_Feed #10.1
		 RG_Speed                   = 3600,      //RaftGrid_Speed #10.2
		 RG_Increment               = 1f,       //RaftGrid_Increment #10.3
		 RG_InfillRotate            = 90f,        //RaftGrid_InfillRotate #10.4
		 RG_Quantity                = 2,          //RaftGrid_Quantity #10.5
		#endregion Raft Grid

		#region Raft Surface
		 RS_Feed                    = 0.037f,      //RaftSurface_Feed #11.1
		 RS_Speed                   = 3000,      //RaftSurface_Speed #11.2
		 RS_Increment               = 0.45f,    //RaftSurface_Increment #11.3
		 RS_InfillRotate            = 10f,       //RaftSurface_InfillRotate #11.4
		 RS_Enlarge                 = 5f,         //RaftSurface_Enlarge  #11.5
		 RS_Quantity                = 3,          //RaftSurface_Quantity #11.6
		#endregion Raft Surface

		#region Raft Brim
		 BRM_Feed                   = 0.05f,      // RaftBRM_Feed  #18
		 BRM_Speed                  = 2100,       //RaftBRM_Speed #19
		 BRM_Increment              = 0.45f  ,    //RaftBRM_Increment   #20
                 BRM_Offset                 = 0f    ,     //RaftBRM_Offset   #21
		 BRM_Quantity               = 3,          //RaftBRM_Quantity #22
		#endregion Raft Brim
                #endregion V5 RAFTS

                #region V6 RETRACT
                #region RETRACT
                R_IdleMoveSpeed = 7200,            //IdleMoveSpeed #39
                R_MinLength = 2,               //#40
                R_ForceRetractionOnLayerChange = true,            //#83
                R_Back = 0.8f,               //#41
                R_BackSpeed = 3600,              //#42
                R_Forward = 0.81f,              //#43
                R_ForwardSpeed = 3600,              //#44
                R_BackSupport = 0f,              //#45
                R_BackSupportSpeed = 0,              //#46
                R_ForwardSupport = 0.00f,            //#47
                R_ForwardSupportSpeed = 0,              //#48
                R_ForwardWasteTower = 0.81f,            //#80
                R_ForwardSupportWasteTower = 0f,                 //#49
                R_LongJump = 0f,                 //#50
                R_LongJumpAdd = 0f,                 //#84
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                //zlift enable - updated v.2.7.1 #78
                R_LiftZMinLength = 2f,
                //if retract length is above this value - Z Lift is applied (updated v.2.7.1 #78)
                R_LiftZHeight = 0.2f,
                //amount of z to lift (updated v.2.7.1 #78)
                R_JumpLiftZ = 1f,
 
                #endregion RETRACT
                #endregion V6 RETRACT
                #region V7 START FINISH SEAM
                #region START, FINISH, SEAM
		 SeamZigZag                  = 0.25f,       //SeamZigZag
		 ContourEntranceLength       = 0.3f ,       //ContourEntranceLength
		 ContourEntranceFeed         = 0.0267f ,    //ContourEntranceFeed
		 ContourExitLength           = 0.3f  ,      //ContourExitLength
		 ContourExitFeed             = 0.0267f,     //ContourExitFeed
		 CutContour                  = 0.16f ,      //CutContour
		 CutContourStart             = 0.24f ,      //CutContourStart
		 CutContourSecond            = 0.16f ,    //CutContourSecond    #Infill Strenghtening
		 CutContourSecondStart       = 0.16f  ,     //CutContourSecondStart #Infill Strenghtening
		 CutContourSupport           = 0.16f ,    //CutContourSupport   #Infill Strenghtening
		 CutContourSupportStart      = 0.16f ,     //CutContourSupportStart #Infill Strenghtening
		 SeamAvoidOverhangsShift     = 0.085f      ,  //SeamAvoidOverhangsShift  #78.3

                #endregion START, FINISH, SEAM
                #endregion V7 START FINISH SEAM
                #region V8 FANALL
                #region Hex Parameters
		 CutInfillPushContoursEnabled   = false,
                #endregion Hex Parameters
                #endregion V8 FANALL
                #region V9 EXTRUDERSWITCH
                #region EXTRUDERSWITCH
		ES_ExtruderNrModel         = 0,    //ExtruderNrModel  #437.1
		ES_ExtruderNrSupport       = 0,  //ExtruderNrSupport  #437.2
		ES_ExtruderNrRaftLastGrid  = 0,   //ExtruderNrRaftLastGrid  #437.3
		ES_ExtruderNrRaftSurface   = 0,    //ExtruderNrRaftSurface  #437.4
		ES_ExtruderNrRaft          = 0,           //ExtruderNrRaft  #437.5
		ES_RetractionBeforeChangeToModel       = 0f,     //RetractionBeforeChangeToModel  #441.1
		ES_RetractionBeforeChangeToModelSpeed  = 480,     //RetractionBeforeChangeToModelSpeed  #441.2
		ES_PurgeAfterChangeToModel             = 0f,     //PurgeAfterChangeToModel  #441.3
		ES_PurgeAfterChangeToModelSpeed        = 480,      //PurgeAfterChangeToModelSpeed  #441.4
		ES_RetractionBeforeChangeToSupport     = 0f,     //RetractionBeforeChangeToSupport  #441.5
		 ES_RetractionBeforeChangeToSupportSpeed           = 480,    //RetractionBeforeChangeToSupportSpeed  #441.6
		ES_PurgeAfterChangeToSupport           = 0f,    //PurgeAfterChangeToSupport  #441.7
		ES_PurgeAfterChangeToSupportSpeed      = 480 ,     //PurgeAfterChangeToSupportSpeed  #441.8
		ES_SleepTimeBeforeBrushing             = 0,  //SleepTimeBeforeBrushing #441.bk-1
		ES_BrushingTimes                       = 0   ,   //BrushingTimes #441.bk-2
		ES_CoolingTower                        = false    ,   //CoolingTower #usually false so we need boolena variable    

		ES_WasteTowerSizeX                     = 40,  //WasteTowerSizeX  #1130.1
		ES_WasteTowerSizeY                     = 16,  //WasteTowerSizeY  #1130.2
		ES_WasteTowerCenterX                   = 120,  //WasteTowerCenterX  #1130.3
		ES_WasteTowerCenterY                   = 278,  //WasteTowerCenterY  #1130.4
		ES_WasteTowerOffset                    = 0.48f,  //WasteTowerOffset  #1130.8
		ES_WasteTowerSpeedModel                = 2000  ,  //WasteTowerSpeedModel  #1130.9
		ES_WasteTowerSpeedSupport              = 2000  ,  //WasteTowerSpeedSupport  #1130.1
		ES_WasteTowerFeedModel                 = 0.0267f  ,  //WasteTowerFeedModel  #1130.11
		ES_WasteTowerFeedSupport               = 0.0267f  ,  //WasteTowerFeedSupport  #1130.12
		ES_SupportOffsetZ                      = 0,     //SupportOffsetZ  #1131
                #endregion EXTRUDERSWITCH
#endregion V9 EXTRUDERSWITCH
		#region OTHERS
		SliceThickness = 0.15f,
		NozzleDiameter = 0.4f
		#endregion OTHERS
            };

        }
    }
}
