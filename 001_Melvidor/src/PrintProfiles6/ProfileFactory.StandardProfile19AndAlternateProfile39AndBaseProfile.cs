/*
 * Produces preset Configuration objects for a print job. They hold fixed settings such as a 260
 * extruder temperature, an 80 bed temperature, 0.1 slice thickness and a 0.4 nozzle diameter. Each
 * public method forwards a single float to the private builder. The builder creates a new
 * Configuration with an object initializer and places that float in IV_InfillIncrement, so the
 * float is the only input that shapes the result. No static fields or other shared state are read
 * or written, so the methods can be called in any order and any number of times.
 */
using Newtonsoft.Json;
using MessagePack;
using MessagePack.Resolvers;
using Melvidor.Configuration;

namespace PrintProfiles6
{
    /// <summary>
    /// Supplies the two built-in default print profiles. Both are built by CreateBaseProfile, so
    /// shared defaults need changing in one place only.
    /// </summary>
    public partial class ProfileFactory
    {
#pragma warning disable CS1591


        /// <summary>
        /// Each call returns a separate instance, so two results never share state. For example,
        /// setting TempExtruder to 240 on one result leaves a second result at 260.
        /// IV_InfillIncrement on a fresh result is 1. Setting it to 0 on that instance makes it
        /// match CreateAlternateProfile39 in every field the builder sets. Any field the
        /// initializer leaves out keeps whatever the Configuration constructor gives it, in this
        /// profile and the alternate one alike.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile19()
        {
            
            // Passes 1 as the inner infill increment. Everything else matches
            // CreateAlternateProfile39 exactly.
            return CreateBaseProfile(1f); 
        }
#pragma warning restore CS1591

        /// <summary>
        /// Returns the alternate default profile, which is the standard one with the inner infill
        /// increment set to 0.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile39()
        {
            // Passes 0 as the inner infill increment, where the standard profile passes 1. This is
            // the only difference between the two profiles.
            return CreateBaseProfile(0f);
        }

        /// <summary>
        /// Builds a new Configuration on each call, so a caller may change the returned object
        /// without touching later results. The argument goes straight into IV_InfillIncrement with
        /// no range check, so zero or a negative value passes through unchanged.
        /// </summary>
        private static Melvidor.Configuration.Configuration CreateBaseProfile(float innerInfillIncrement)
        {
            
            // IV_InfillIncrement is the only field taken from the parameter, so the two public
            // profiles differ in that one value. Every other field is fixed here, and a change to
            // any of them reaches both profiles.
            return new Melvidor.Configuration.Configuration(){
            InfillMinimalSegmentLength= 0.05f,InfillMinimalSnakeLength= 0.2f,SimplifyPolygonModel= 0.00625f,SimplifyPolygonSupport= 0.0625f,LayerMinTimeInfillSlow= 10,PolygonMinTimeContourSlow= 3.0f,PolygonContourSlowRatio= 0.8f,MinSpeedLimit= 300,ShiftToGenerateTop= 0.3f,ShiftToGenerateBottom= 0.08f,ShiftToGenerateBottomDef= 0.3f,AvoidHoles= 0.0f,AvoidHolesOffset= 0.4f,LinearAdvanceKFactorModel= 0.0f,LinearAdvanceKFactorSupport= 0.0f,MinContoursSegmentLength= 0.4f,MinContoursSegmentFeedRatio= 1.23f,ModelAutoScaleFactorX= 100f,ModelAutoScaleFactorY= 100f,ModelAutoScaleFactorZ= 100f,TempExtruder= 260,SupportTempExtruder= 0,TempBed= 80,AutofanMinTime= 10.0f,AutofanMinTimeSpeed= 100,AutofanMaxTime= 60.0f,AutofanMaxTimeSpeed= 0,AutofanFixedEnabled= true,AutofanFixedSpeed= 100.0f,FiltrationFanSpeed= 0.0f,VDB_FanSpeed= 0,VDT_FanSpeed= 100,VT_FanSpeed= 30,VB_FanSpeed= 100,FL_FanSpeed= 100,SG_SS_FanSpeed= 100,BR_FanSpeed= 100,Raft_FanSpeed= 0,SL_ContourQuantity= 3,SL_PrintContoursFromOutside= true,SL_ContourFeed= 0.0179f,SL_ContourSpeed= 1200,SL_ContourOffset= 0.22f,ShrinkageCompensation= 0.22f,SL_InnerContourFeed= 0.0179f,SL_InnerContourSpeed= 1200,SL_InnerContourOffset= 0.44f,SL_OverhangingContourShift= 0.15f,SL_OverhangingContoursFeedRatio= 1.4f,SL_BottomContourShift= 0.37f,SL_BottomContourFeedRatio= 0.91f,NozzleOffsetHole= 0.26f,VDB_InfillFeed= 0.029f,VDB_InfillSpeed= 3600,VDB_InfillIncrement= 0.59f,VDB_InfillOffset= 0.25f,VDB_InfillRotate= 45f,VDB_InfillConnectors= true,VDB_PrintContour= true,VDB_ContourFeed= 0.029f,VDB_ContourSpeed= 2400,VDB_ContourOffset= 0.25f,VDB_Enlarge= 2f,VDT_InfillFeed= 0.0324f,VDT_InfillSpeed= 1200,VDT_InfillIncrement= 0.8f,VDT_InfillOffset= 0.15f,VDT_InfillRotate= 45f,VDT_InfillConnectors= true,VT_InfillFeed= 0.0162f,VT_InfillSpeed= 2000,VT_InfillIncrement= 0.4f,VT_InfillOffset= 0.09f,VT_InfillRotate= 45f,VT_InfillConnectors= true,VT_Enlarge= 2f,VT_Quantity= 7,VT_SurfaceQuantity= 4,VT_InfillSmallMinWidth= 0.099f,VT_InfillSmallMinLength= 1f,VB_InfillFeed= 0.0161f,VB_InfillSpeed= 1800,VB_InfillIncrement= 0.56f,VB_InfillOffset= 0.0f,VB_InfillRotate= 75f,VB_InfillConnectors= true,VB_Enlarge= 2f,VB_Quantity= 4,VB_SurfaceQuantity= 1u,VS_Enable= true,VS_MinSmallWidth= 0.099f,VS_MinSmallFeed= 0.003f,VS_MaxSmallWidth= 0.88f,VS_MaxSmallFeed= 0.0457f,VS_MinOneLineWidth= 0.3f,VS_MinSnakeLength= 0.6f,VS_Old_Increment= 0.4f,VS_Old_Offset= 0.18f,VS_Old_MinSegmentLength= 0.2f,VS_Old_Feed= 0.0208f,VBS_MinSmallWidth= 0.099f,VBS_MinSmallFeed= 0.06f,VBS_MaxSmallWidth= 0.88f,VBS_MaxSmallFeed= 0.0324f,VTS_MinSmallWidth= 0.099f,VTS_MinSmallFeed= 0.003f,VTS_MaxSmallWidth= 0.88f,VTS_MaxSmallFeed= 0.0473f,IV_InfillFeed= 0.0257f,IV_InfillSpeed= 4200,IV_InfillIncrement= innerInfillIncrement,IV_InfillOffset= 0.22f,IV_InfillRotate= 45f,IV_InfillConnectors= true,IV_InfillStartAdd= 0f,IV_InfillEndAdd= 0f,EnableFirstLayer= true,FL_ContourFeed= 0.0161f,FL_ContourSpeed= 900,FL_InnerContourOffset= 0.44f,FL_InfillFeed= 0.0161f,FL_InfillSpeed= 1200,FL_InfillIncrement= 0.48f,FL_InfillOffset= 0.0f,FL_SecondLayerLower= 0.025f,FL_SupportFeed= 0.0207f,FL_InfillIncrementSupportRatio = 1.75f,FL_ModelSpace= 0.1f,EnableFirstLayerNoRaft= true,FLNR_ContourFeed= 0.0129f,FLNR_ContourSpeed= 900,FLNR_InnerContourOffset= 0.44f,FLNR_InfillFeed= 0.0129f,FLNR_InfillSpeed= 1200,FLNR_InfillIncrement= 0.48f,FLNR_InfillOffset= 0.2f,FLNR_SupportFeed= 0.0124f,SB_Feed= 0.0137f,SB_Speed= 4800,SB_InfillIncrement= 3.5f,SB_InfillOffset= 0.5f,SB_InfillRotate= 165f,SB_PyramidArea= 20f,SB_PyramidAngle= 60f,SB_HorizontalSpace= 0.6f,SB_HorizontalSpaceOverhang= 0.45f,SB_VerticalSpaceTop= 1,SB_VerticalSpaceBottom = 0,SB_DefaultAngle= 30f,SB_MinWidth= 0.8f,SB_MinArea= 1f,SB_MaxUnsupportedOverhangShift= 0.51f,SG_InfillFeed= 0.035f,SG_InfillSpeed= 4500,SG_InfillIncrement= 1.2f,SG_InfillOffset= 0.2f,SG_InfillRotate= 75f,SG_EatSupportBase= 0.2f,SG_Quantity= 2,SS_InfillFeed= 0.0203f,SS_InfillSpeed= 2400,SS_InfillIncrement= 0.5f,SS_InfillOffset= 0.0f,SS_InfillRotate= 30f,SS_PrintContour= true,SS_ContourFeed= 0.0203f,SS_ContourSpeed= 2400,SS_ContourOffset= 0.2f,SS_ContourQuantity= 1,SS_Enlarge= 2f,SS_Flood= 0.8f,SS_Quantity= 4,SS_SmallMinFeed= 0.01f,SS_SmallMaxFeed= 0.0203f,SS_SmallMinWidth= 0.149f,SS_SmallMaxWidth= 0.5f,SS_EatSupportBase= 0.2f,SS_EatSupportGrid= 0.2f,SS_AntiWarpingRing_Enable= false,SBT_Enabled= false,EnableBridge= true,BR_MaxLength= 31f,BR_InfillFeed= 0.0349f,BR_InfillSpeed= 600,BR_InfillIncrement= 0.35f,BR_Offset= 0.43f,BR_Enlarge= 0.5f,BR_BridgeContourFeedRatio= 1.74f,BR_BridgeContourSpeed= 1000,BR_BridgeSmallFeedRatio= 1.0f,BR_BridgeSmallSpeed= 2400,EnableRaft= true,RaftBaseDoubleContour= true,RB_Feed= 0.3f,RB_Speed= 900,RB_Increment= 4.0f,RB_Offsets= 1.3f,RB_InfillRotate= 0.0f,RB_RG_Enlarge= 9.0f,RB_Height= 0.27f,RB_CleaningLineLength= 60f,RB_RaftDefaultHeight = 0.2f,R2_Feed= 0.07f,R2_Speed= 4200,R2_Quantity= 1,RG_Feed= 0.05f,RG_Speed= 3600,RG_Increment= 1.0f,RG_InfillRotate= 90f,RG_Quantity= 2,RS_Feed= 0.034f,RS_Speed= 4800,RS_Increment= 0.4f,RS_InfillRotate= 10f,RS_Enlarge= 5f,RS_Quantity= 3,BRM_Feed= 0.05f,BRM_Speed= 3600,BRM_Increment= 0.4f,BRM_Offset= 0.25f,BRM_Quantity= 3,R_IdleMoveSpeed= 12000,R_MinLength= 2.0f,R_ForceRetractionOnLayerChange = true,R_Back= 1.0f,R_BackSpeed= 4800,R_Forward= 1.0f,R_ForwardSpeed= 4800,R_BackSupport= 0.0f,R_BackSupportSpeed= 0,R_ForwardSupport= 0.0f,R_ForwardSupportSpeed= 0,R_ForwardWasteTower= 1.0f,R_ForwardSupportWasteTower = 0.0f,R_LongJump = 0.0f,R_LongJumpAdd = 0.0f,R_ForwardIdle = 0.0f, R_LiftZEnable= true,R_LiftZMinLength= 2.0f,R_LiftZHeight= 0.2f,R_JumpLiftZ= 0f,
            
            SeamZigZag= 0.25f,ContourEntranceLength= 0.4f,ContourEntranceFeed= 0.0f,ContourExitLength= 0.4f,ContourExitFeed= 0.0f,CutContour= 0.16f,CutContourStart= 0.16f,CutContourSecond= 0.08f,CutContourSecondStart= 0.08f,CutContourSupport= 0.16f,CutContourSupportStart= 0.16f,SeamAvoidOverhangsShift= 0.085f,CutInfillPushContoursEnabled= false,ES_ExtruderNrModel= 0,ES_ExtruderNrSupport= 0,ES_ExtruderNrRaftLastGrid= 0,ES_ExtruderNrRaftSurface= 0,ES_ExtruderNrRaft= 0,ES_CoolingTower= false,ES_WasteTowerSizeX= 40f,ES_WasteTowerSizeY= 16f,ES_WasteTowerCenterX= 175f,ES_WasteTowerCenterY= 187f,ES_WasteTowerOffset= 0.44f,ES_WasteTowerSpeedModel= 2000,ES_WasteTowerSpeedSupport= 2000,ES_WasteTowerFeedModel = 0.0179f,ES_WasteTowerFeedSupport = 0.0179f,
            SliceThickness= 0.1f,
            NozzleDiameter = 0.4f,

            };
        }


    }
}
