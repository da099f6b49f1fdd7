namespace PrintProfiles2
{
    #pragma warning disable 1591

    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the configuration the comments in the other two methods are compared against.
        /// Values found only here include RB_Speed 600, RB_ContourOffset 7, RS_ContourOffset 5,
        /// BR_SecondContourSpeed 2800 and IdleMoveSpeed 4800, the lowest of the three.
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateStandardProfile15()
        {
            // A new instance is created on every call and nothing is cached, so edits a caller
            // makes to the returned object never reach the next call's result.
            Melvidor.Classic.Configuration.Configuration profile = new Melvidor.Classic.Configuration.Configuration();

            // These five assignments are identical in all three methods: TempExtruder 207,
            // SupportTempExtruder 0, TempBed 30, and both raft and support enabled.
            profile.TempExtruder = 207;
            // Properties given whole-number literals may be int or float. If one is later changed
            // to a fraction and the property is float, add the f suffix, because a bare decimal
            // literal is double and does not convert implicitly to float.
            profile.SupportTempExtruder = 0;
            profile.TempBed = 30;
            profile.EnableRaft = true;
            profile.EnableSupport = true;

            // The autofan block is the same in all three methods: AutofanEnable is false, while
            // AutofanFixedEnabled is true with AutofanFixedSpeed 1f.
            profile.AutofanEnable = false;
            profile.AutofanMinTime = 10f;
            profile.AutofanMaxTime = 60;
            profile.AutofanFixedEnabled = true;
            profile.AutofanFixedSpeed = 1f;

            profile.VisibleBottomFirst = false;
            profile.EnableFirstLayer = true;
            profile.EnableBridge = true;

            // SL_MinSegmentLength and SL_MinSnakeLength share 0.0015625 with the two VS_ minimums
            // and SimplifyDistanceContour. SimplifyDistanceSupport is ten times that value,
            // 0.015625. Changing one of these leaves the others as they are.
            profile.SL_ContourFeed = 0.02f;
            profile.SL_ContourSpeed = 1200;
            profile.SL_ContourOffset = 0.22f;
            profile.SL_MinSegmentLength = 0.0015625f;
            profile.SL_MinSnakeLength = 0.0015625f;
            profile.SL_LayerMinimalTime = 10;


            profile.VD_ContourOffset = 0.21f;

            // In the VD infill group, Quality lowers VD_InfillIncrement from 0.5 to 0.4. Fast8
            // raises VD_InfillSpeed from 2100 to 2800 and sets VD_InfillOffset to 0 instead of
            // 0.1.
            profile.VD_InfillFeed = 0.03f;
            profile.VD_InfillSpeed = 2100;
            profile.VD_InfillIncrement = 0.5f;
            profile.VD_InfillOffset = 0.1f;
            profile.VD_InfillRotate = 45;

            // The VD, VT, VB and BR second-contour values are assigned even though each matching
            // PrintSecondContour flag is false in every method. IV is the only group where that
            // flag is true.
            profile.VD_PrintSecondContour = false;
            profile.VD_SecondContourFeed = 0.04f;
            profile.VD_SecondContourSpeed = 2400;
            profile.VD_SeceondContourOffset = 0;

            profile.VD_UseFanMaxSpeed = true;


            // VT infill is one of the groups that varies most. Feed/speed/increment are
            // 0.018/1800/0.43 here, 0.02/2000/0.4 in Quality, and 0.018/4000/0.43 in Fast8.
            profile.VT_InfillFeed = 0.018f;
            profile.VT_InfillSpeed = 1800;
            profile.VT_InfillIncrement = 0.43f;
            profile.VT_InfillOffset = 0;
            profile.VT_InfillRotate = 45;

            profile.VT_PrintSecondContour = false;
            profile.VT_SecondContourFeed = 0;
            profile.VT_SecondContourSpeed = 2400;
            profile.VT_SeceondContourOffset = 0;

            // The VT and VB groups share OffsetToVisible 0.4 and EatVisible 2. They differ in
            // counts: VT uses Quantity 9 and SurfaceQuantity 5, VB uses 3 and 1. These counts are
            // the same in all three methods.
            profile.VT_OffsetToVisible = 0.4f;
            profile.VT_EatVisible = 2f;
            profile.VT_VisibleTopEatInvisible = 3f;
            profile.VT_Quantity = 9;
            profile.VT_SurfaceQuantity = 5;
            profile.VT_UseFanMaxSpeed = true;

            profile.VT_SmallFeed = 0f;


            // VB infill is identical in Standard15 and Fast8 (0.022 feed, 0.45 increment). Quality
            // changes only the feed to 0.025 and the increment to 0.41 and keeps speed 2400.
            profile.VB_InfillFeed = 0.022f;
            profile.VB_InfillSpeed = 2400;
            profile.VB_InfillIncrement = 0.45f;
            profile.VB_InfillOffset = 0.05f;
            profile.VB_InfillRotate = 45;

            profile.VB_PrintSecondContour = false;
            profile.VB_SecondContourFeed = 0.03f;
            profile.VB_SecondContourSpeed = 2400;
            profile.VB_SeceondContourOffset = 0;

            profile.VB_OffsetToVisible = 0.4f;
            profile.VB_EatVisible = 2f;
            profile.VB_Quantity = 3;
            profile.VB_SurfaceQuantity = 1;


            // The VS group sets its own narrow-space pair, 0.65 and 4, apart from the general
            // NarrowSpaceRemovalOffset 0.25 and NarrowSpaceMinimalArea 10 set later. Only VS_Speed
            // differs between methods: 1600 here and in Quality, 2000 in Fast8.
            profile.VS_Enable = true;
            profile.VS_NarrowSpaceRemovalOffset = 0.65f;
            profile.VS_NarrowSpaceMinimalArea = 4f;
            profile.VS_Feed = 0.0155f;
            profile.VS_Speed = 1600;
            profile.VS_Increment = 0.6f;
            profile.VS_Offset = 0.395f;
            profile.VS_MinSegmentLength = 0.0015625f;
            profile.VS_MinSnakeLength = 0.0015625f;


            // IV is the only group with PrintSecondContour true, and its second-contour offset 0.4
            // is nonzero. IV contour and infill speeds are 2400 here, 2800 in Quality and 3500 in
            // Fast8. The second-contour feed drops from 0.008 here to 0.005 in both other methods.
            profile.IV_ContourFeed = 0.019f;
            profile.IV_ContourSpeed = 2400;
            profile.IV_ContourOffset = 0.55f;
            profile.IV_InfillFeed = 0.03f;
            profile.IV_InfillIncrement = 1f;
            profile.IV_InfillOffset = 0.55f;
            profile.IV_InfillSpeed = 2400;
            profile.IV_InfillRotate = 45;
            profile.IV_PrintSecondContour = true;
            profile.IV_SecondContourFeed = 0.008f;
            profile.IV_SecondContourSpeed = 2400;
            profile.IV_SeceondContourOffset = 0.4f;


            // In the first-layer group, Fast8 differs only in FL_ContourSpeed (1500 instead of
            // 1000) and FL_SecondLayerLower (0.01 instead of 0.033). Quality matches this method.
            profile.FL_ContourFeed = 0.032f;
            profile.FL_ContourSpeed = 1000;
            profile.FL_InfillFeed = 0.035f;
            profile.FL_InfillSpeed = 1000;
            profile.FL_InfillIncrement = 0.45f;
            profile.FL_InfillOffset = 0.4f;
            profile.FL_SecondLayerLower = 0.033f;


            profile.FL_SupportFeed = 0.02f;
            profile.FL_ModelSpace = 0.27f;


            // SB_Increment 4 is far larger than the sub-1 increments of the model groups and is
            // the same everywhere. Speed and contour speed move together: 2400 here, 2600 in
            // Quality, 4000 in Fast8.
            profile.SB_Feed = 0.0155f;
            profile.SB_Speed = 2400;
            profile.SB_ContourSpeed = 2400;
            profile.SB_Increment = 4f;
            profile.SB_InfillRotate = 60f;
            profile.SB_MinimalSupportArea = 0f;
            profile.SB_SupportPyramidAngle = 0;
            profile.SB_HorizontalSpace = 0.90f;
            profile.SB_VerticalSpaceTop = 2;
            profile.SB_VerticalSpaceBottom = 0;
            profile.SB_Angle = 20f;
            profile.SB_ContourOffset = 0.50f;


            // SG_InfillRotate is -60 while SB_InfillRotate is 60, so the two patterns are assigned
            // angles 120 apart. All three methods keep both angles.
            profile.SG_InfillFeed = 0.035f;
            profile.SG_InfillSpeed = 3000;
            profile.SG_InfillIncrement = 0.80f;
            profile.SG_InfillOffset = 0f;
            profile.SG_InfillRotate = -60f;


            // SS_Feed is 0.014855 here and in Fast8 but 0.015 in Quality. Quality also raises
            // SS_Quantity from 1 to 4, and Fast8 raises SS_Speed from 3000 to 4500.
            profile.SS_Feed = 0.014855f;
            profile.SS_Speed = 3000;
            profile.SS_Increment = 0.43f;
            profile.SS_InfillOffset = 0f;
            profile.SS_InfillRotate = 10f;
            profile.SS_Enlarge = 2f;
            profile.SS_Offset = 0f;
            profile.SS_Quantity = 1;


            // All three SO offsets are 0.2 in every method. Editing one does not change the
            // others.
            profile.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            profile.SO_SupportSmallOffsetToSupport = 0.2f;
            profile.SO_SupportOffsetToSuportInterface = 0.2f;

            // BR_InfillOffset is the only negative infill offset, at -0.1. Quality departs sharply
            // from the other two here, with feed 0.038 and speed 1500 instead of 0.034 and 3400.
            profile.BR_InfillFeed = 0.034f;
            profile.BR_InfillSpeed = 3400;
            profile.BR_InfillIncrement = 0.41f;
            profile.BR_InfillOffset = -0.1f;

            profile.BR_PrintSecondContour = false;
            profile.BR_SecondContourSpeed = 2800;
            profile.BR_SecondContourOffset = 0;

            // BR_MaxLenght 18 and BR_EnlargeOffset 0.6 are identical in all three methods.
            profile.BR_MaxLenght = 18f;
            profile.BR_EnlargeOffset = 0.6f;


            // The raft base values differ by method. RB_ContourOffset is 7 here and 6 in the other
            // two. RB_Speed is 600 here, 1000 in Quality and 900 in Fast8.
            profile.RB_ContourOffset = 7f;
            profile.RB_Feed = 0.13f;
            profile.RB_Speed = 600;
            profile.RB_Increment = 4.5f;
            profile.RB_InfillOffset = 1.3f;
            profile.RB_InfillRotate = 0;

            // For scale, RB_Height 0.25 and RB_RaftDefaultHeight 0.2 are 2.5 and 2 times the
            // SliceThickness of 0.1 assigned later.
            profile.RB_Height = 0.25f;
            profile.RB_CleaningLineLenght = 120f;
            profile.RB_RaftDefaultHeight = 0.2f;

            // RB_FanSpeed is assigned here and in Fast8 but not in Quality, which therefore keeps
            // the constructor's value for it.
            profile.RB_FanSpeed = 100;

            // The R2, RG and RS speeds differ between methods. R2/RG are 1800/2000 here, 2000/2200
            // in Quality and 1600/1600 in Fast8. RS_Speed is 2400 here and in Quality, 2000 in
            // Fast8.
            profile.R2_Feed = 0.04f;
            profile.R2_Speed = 1800;
            profile.R2_Quantity = 1;


            profile.RG_Feed = 0.07f;
            profile.RG_Speed = 2000;
            profile.RG_Increment = 1f;
            profile.RG_InfillRotate = 90f;
            profile.RG_Quantity = 2;


            // RS_ContourOffset 5 is smaller than RB_ContourOffset 7. The other two methods keep
            // the same 2-unit gap with 4 and 6.
            profile.RS_ContourOffset = 5f;
            profile.RS_Feed = 0.03f;
            profile.RS_Speed = 2400;
            profile.RS_Increment = 0.39f;
            profile.RS_InfillRotate = 10f;
            profile.RS_Quantity = 3;

            // R_Forward exceeds R_Back by 0.03 here and in Fast8. Quality sets both to 1.2.
            profile.R_Back = 1.2f;
            profile.R_Forward = 1.23f;

            // Every support-related and jump-related R_ distance below is 0.0 in all three
            // methods. R_MinLenght 2 and the main back/forward pair are the only nonzero R_
            // distances besides the LiftZ values.
            profile.R_BackSupport = 0.0f;
            profile.R_ForwardSupport = 0.0f;
            profile.R_LongJump = 0.0f;
            profile.R_LongJumpAdd = 0.0f;
            profile.R_ForwardIdle = 0.0f;

            profile.R_MinLenght = 2f;

            profile.R_BackSupportModel = 0.0f;
            profile.R_ForwardSupportModel = 0.0f;

            profile.R_BackModelSupport = 0.0f;
            profile.R_ForwardModelSupport = 0.0f;


            // R_BackSpeed and R_ForwardSpeed are always equal to each other: 2200 here and in
            // Fast8, 1800 in Quality. Every other R_ speed is 0.
            profile.R_BackSpeed = 2200;
            profile.R_ForwardSpeed = 2200;

            profile.R_BackSpeedSupport = 0;
            profile.R_ForwardSpeedSupport = 0;

            profile.R_BackSupportModelSpeed = 0;
            profile.R_ForwardSupportModelSpeed = 0;

            profile.R_BackModelSupportSpeed = 0;
            profile.R_ForwardModelSupportSpeed = 0;

            // Both R_Force flags and R_LiftZEnable are true everywhere, with R_LiftZMinLength 5
            // and R_LiftZHeight 0.2. R_JumpLiftZ stays 0.
            profile.R_ForceBetweenContours = true;
            profile.R_ForceOnZChange = true;
            profile.R_LiftZEnable = true;
            profile.R_LiftZMinLength = 5f;
            profile.R_LiftZHeight = 0.2f;
            profile.R_JumpLiftZ = 0.0f;

            // SliceThickness 0.1 and NozzleDiameter 0.4 are the same in all three methods. Only
            // speeds, feeds and a few offsets separate them.
            profile.SliceThickness = 0.1f;
            profile.NozzleDiameter = 0.4f;
            profile.EnableEdgeConnectors = 0;

            // These general narrow-space values, 0.25 and 10, are separate properties from the VS_
            // pair, 0.65 and 4.
            profile.NarrowSpaceRemovalOffset = 0.25f;
            profile.NarrowSpaceMinimalArea = 10f;

            profile.AvoidHoles = 10f;
            profile.AvoidHolesOffset = 0.4f;

            profile.RaftBaseDoubleContour = true;

            // IdleMoveSpeed is the one travel value that rises steadily across the three methods:
            // 4800 here, 6500 in Quality, 9000 in Fast8.
            profile.IdleMoveSpeed = 4800;

            profile.NozzleOffsetHole = 0.22f;
            profile.StartGCode = "";
            profile.EndGCode = "";

            // PolygonLenght 20, PolygonPercentage 50 and CheapestTravelComputationsLimit -1 are
            // identical in all three methods.
            profile.PolygonLenght = 20f;
            profile.PolygonPercentage = 50f;

            profile.CheapestTravelComputationsLimit = -1;

            // All backlash values are zero in every method.
            profile.LashCorrectionX = 0f;
            profile.LashCorrectionY = 0.0f;
            profile.LashSwitchMargin = 0.0f;

            // wchodzenie zew. kplu
            profile.ContourEntranceAngle = -65;
            // The entrance angle -65 and the exit angle -125 set just below are 60 apart. The
            // entrance length 0.5 is shorter than the exit length 0.6. Only the entrance has a
            // nonzero feed, 0.045.
            profile.ContourEntranceLength = 0.5f;
            profile.ContourEntranceFeed = 0.045f;

            // wychodzenie zew. kplu
            profile.ContourExitAngle = -125;
            profile.ContourExitLength = 0.6f;
            profile.ContourExitFeed = 0f;

            // gdzie ma startować infill line 
            profile.InfillLineStart = true;

            // Seam and visibility settings are shared by all methods. OffsetVisibleSecond 1 is
            // five times OffsetVisibleFirst 0.2.
            profile.HideSeamsInCorners = true;
            profile.OffsetVisibleFirst = 0.2f;
            profile.OffsetVisibleSecond = 1f;
            profile.EnableVisibleDefInnerContour = false;
            profile.SimplifyDistanceContour = 0.0015625f;
            profile.SimplifyDistanceSupport = 0.015625f;

            // These two flags are set to opposite values, false and true, in every method.
            profile.IsSecondContourFirst = false;
            profile.IsSecondContourLast = true;
            
            // CutContour and CutContourSupport both use 0.15 with start 0. The second-contour cut
            // uses 0.9 for both length and start. CutInfill is 0.2.
            profile.CutContour = 0.15f;
            profile.CutContourStart = 0f;
            profile.CutContourSecond = 0.9f;
            profile.CutContourSecondStart = 0.9f;
            profile.CutInfill = 0.2f;
            profile.CutContourSupport = 0.15f;
            profile.CutContourSupportStart = 0f;

            profile.SeamZigZag = 0.25f;

            // SwitchExtruder is true, and model, support and raft are assigned the distinct
            // extruder numbers 0, 1 and 2 in all three methods.
            profile.SwitchExtruder = true;
            profile.ExtruderNrModel = 0;
            profile.ExtruderNrSupport = 1;
            profile.ExtruderNrRaft = 2;

            profile.OffsetDisappearPolygon = 0f;

            // MinimalPrintFeederate 300 is below every nonzero speed assigned in these methods.
            // The lowest such speed is RB_Speed 600 in Standard15.
            profile.EnableMinimalPrintFeederate = true;
            profile.MinimalPrintFeederate = 300;
            

            // The caller owns the returned object outright; no reference to it is kept here.
            return profile;
        }

        /// <summary>
        /// Returns a configuration that matches Standard15 apart from a set of speed, feed and
        /// count values. It also leaves RB_FanSpeed unassigned. Travel speeds drop (R_BackSpeed
        /// 1800), while IdleMoveSpeed rises to 6500. BR_InfillSpeed falls from 3400 to 1500 and
        /// SS_Quantity rises from 1 to 4.
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateQualityProfile()
        {
            // As in Standard15, a new instance is built on each call, so the profiles never share
            // an object.
            Melvidor.Classic.Configuration.Configuration profile = new Melvidor.Classic.Configuration.Configuration();

            profile.TempExtruder = 207;
            profile.SupportTempExtruder = 0;
            profile.TempBed = 30;
            profile.EnableRaft = true;
            profile.EnableSupport = true;

            profile.AutofanEnable = false;
            profile.AutofanMinTime = 10f;
            profile.AutofanMaxTime = 60;
            profile.AutofanFixedEnabled = true;
            profile.AutofanFixedSpeed = 1f;

            profile.VisibleBottomFirst = false;
            profile.EnableFirstLayer = true;
            profile.EnableBridge = true;

            profile.SL_ContourFeed = 0.02f;
            profile.SL_ContourSpeed = 1200;
            profile.SL_ContourOffset = 0.22f;
            profile.SL_MinSegmentLength = 0.0015625f;
            profile.SL_MinSnakeLength = 0.0015625f;
            profile.SL_LayerMinimalTime = 10;


            profile.VD_ContourOffset = 0.21f;

            profile.VD_InfillFeed = 0.03f;
            profile.VD_InfillSpeed = 2100;
            // VD_InfillIncrement here is 0.4, the only value among the three methods that is not
            // 0.5.
            profile.VD_InfillIncrement = 0.4f;
            profile.VD_InfillOffset = 0.1f;
            profile.VD_InfillRotate = 45;

            profile.VD_PrintSecondContour = false;
            profile.VD_SecondContourFeed = 0.04f;
            profile.VD_SecondContourSpeed = 2400;
            profile.VD_SeceondContourOffset = 0;

            profile.VD_UseFanMaxSpeed = true;


            // VT feed 0.02, speed 2000 and increment 0.4 all differ from the 0.018/0.43 pair used
            // by the other methods.
            profile.VT_InfillFeed = 0.02f;
            profile.VT_InfillSpeed = 2000;
            profile.VT_InfillIncrement = 0.4f;
            profile.VT_InfillOffset = 0;
            profile.VT_InfillRotate = 45;

            profile.VT_PrintSecondContour = false;
            profile.VT_SecondContourFeed = 0;
            profile.VT_SecondContourSpeed = 2400;
            profile.VT_SeceondContourOffset = 0;

            profile.VT_OffsetToVisible = 0.4f;
            profile.VT_EatVisible = 2f;
            profile.VT_VisibleTopEatInvisible = 3f;
            profile.VT_Quantity = 9;
            profile.VT_SurfaceQuantity = 5;
            profile.VT_UseFanMaxSpeed = true;

            profile.VT_SmallFeed = 0f;


            profile.VB_InfillFeed = 0.025f;
            profile.VB_InfillSpeed = 2400;
            profile.VB_InfillIncrement = 0.41f;
            profile.VB_InfillOffset = 0.05f;
            profile.VB_InfillRotate = 45;

            profile.VB_PrintSecondContour = false;
            profile.VB_SecondContourFeed = 0.03f;
            profile.VB_SecondContourSpeed = 2400;
            profile.VB_SeceondContourOffset = 0;

            profile.VB_OffsetToVisible = 0.4f;
            profile.VB_EatVisible = 2f;
            profile.VB_Quantity = 3;
            profile.VB_SurfaceQuantity = 1;


            profile.VS_Enable = true;
            profile.VS_NarrowSpaceRemovalOffset = 0.65f;
            profile.VS_NarrowSpaceMinimalArea = 4f;
            profile.VS_Feed = 0.0155f;
            profile.VS_Speed = 1600;
            profile.VS_Increment = 0.6f;
            profile.VS_Offset = 0.395f;
            profile.VS_MinSegmentLength = 0.0015625f;
            profile.VS_MinSnakeLength = 0.0015625f;


            // IV contour, infill and second-contour speeds are all 2800 here. Fast8 splits them
            // into 3500 and 2800.
            profile.IV_ContourFeed = 0.019f;
            profile.IV_ContourSpeed = 2800;
            profile.IV_ContourOffset = 0.55f;
            profile.IV_InfillFeed = 0.03f;
            profile.IV_InfillIncrement = 0f;
            profile.IV_InfillOffset = 0.55f;
            profile.IV_InfillSpeed = 2800;
            profile.IV_InfillRotate = 45;
            profile.IV_PrintSecondContour = true;
            profile.IV_SecondContourFeed = 0.005f;
            profile.IV_SecondContourSpeed = 2800;
            profile.IV_SeceondContourOffset = 0.4f;


            profile.FL_ContourFeed = 0.032f;
            profile.FL_ContourSpeed = 1000;
            profile.FL_InfillFeed = 0.035f;
            profile.FL_InfillSpeed = 1000;
            profile.FL_InfillIncrement = 0.45f;
            profile.FL_InfillOffset = 0.4f;
            profile.FL_SecondLayerLower = 0.033f;


            profile.FL_SupportFeed = 0.02f;
            profile.FL_ModelSpace = 0.27f;


            // SB_Feed is rounded to 0.015 here, where the other two use 0.0155. Both SB speeds are
            // 2600.
            profile.SB_Feed = 0.015f;
            profile.SB_Speed = 2600;
            profile.SB_ContourSpeed = 2600;
            profile.SB_Increment = 4f;
            profile.SB_InfillRotate = 60f;
            profile.SB_MinimalSupportArea = 0f;
            profile.SB_SupportPyramidAngle = 0;
            profile.SB_HorizontalSpace = 0.90f;
            profile.SB_VerticalSpaceTop = 2;
            profile.SB_VerticalSpaceBottom = 0;
            profile.SB_Angle = 20f;
            profile.SB_ContourOffset = 0.50f;


            profile.SG_InfillFeed = 0.035f;
            profile.SG_InfillSpeed = 3000;
            profile.SG_InfillIncrement = 0.80f;
            profile.SG_InfillOffset = 0f;
            profile.SG_InfillRotate = -60f;


            profile.SS_Feed = 0.015f;
            profile.SS_Speed = 3000;
            profile.SS_Increment = 0.43f;
            profile.SS_InfillOffset = 0f;
            profile.SS_InfillRotate = 10f;
            profile.SS_Enlarge = 2f;
            profile.SS_Offset = 0f;
            // SS_Quantity 4 is the only value above 1 for this property among the three methods.
            profile.SS_Quantity = 4;


            profile.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            profile.SO_SupportSmallOffsetToSupport = 0.2f;
            profile.SO_SupportOffsetToSuportInterface = 0.2f;

            // BR speed 1500 is less than half the 3400 used by the other two methods, while the
            // feed rises to 0.038.
            profile.BR_InfillFeed = 0.038f;
            profile.BR_InfillSpeed = 1500;
            profile.BR_InfillIncrement = 0.41f;
            profile.BR_InfillOffset = -0.1f;

            profile.BR_PrintSecondContour = false;
            profile.BR_SecondContourSpeed = 2400;
            profile.BR_SecondContourOffset = 0;

            profile.BR_MaxLenght = 18f;
            profile.BR_EnlargeOffset = 0.6f;


            // RB_Speed 1000 is the highest raft base speed of the three methods, and
            // RB_ContourOffset 6 matches Fast8.
            profile.RB_ContourOffset = 6f;
            profile.RB_Feed = 0.13f;
            profile.RB_Speed = 1000;
            profile.RB_Increment = 4.5f;
            profile.RB_InfillOffset = 1.3f;
            profile.RB_InfillRotate = 0;

            profile.RB_Height = 0.25f;
            profile.RB_CleaningLineLenght = 120f;
            profile.RB_RaftDefaultHeight = 0.2f;

            // No RB_FanSpeed assignment precedes this block, unlike in the other two methods, so
            // that property keeps its constructor value here.
            profile.R2_Feed = 0.04f;
            profile.R2_Speed = 2000;
            profile.R2_Quantity = 1;


            profile.RG_Feed = 0.07f;
            profile.RG_Speed = 2200;
            profile.RG_Increment = 1f;
            profile.RG_InfillRotate = 90f;
            profile.RG_Quantity = 2;


            profile.RS_ContourOffset = 4f;
            profile.RS_Feed = 0.03f;
            profile.RS_Speed = 2400;
            profile.RS_Increment = 0.39f;
            profile.RS_InfillRotate = 10f;
            profile.RS_Quantity = 3;

            // R_Forward equals R_Back at 1.2 here. The other methods add 0.03 to the forward
            // value.
            profile.R_Back = 1.2f;
            profile.R_Forward = 1.2f;

            profile.R_BackSupport = 0.0f;
            profile.R_ForwardSupport = 0.0f;
            profile.R_LongJump = 0.0f;
            profile.R_LongJumpAdd = 0.0f;
            profile.R_ForwardIdle = 0.0f;

            profile.R_MinLenght = 2f;

            profile.R_BackSupportModel = 0.0f;
            profile.R_ForwardSupportModel = 0.0f;

            profile.R_BackModelSupport = 0.0f;
            profile.R_ForwardModelSupport = 0.0f;


            // The main retract speeds are 1800, lower than the 2200 in the other two methods.
            profile.R_BackSpeed = 1800;
            profile.R_ForwardSpeed = 1800;

            profile.R_BackSpeedSupport = 0;
            profile.R_ForwardSpeedSupport = 0;

            profile.R_BackSupportModelSpeed = 0;
            profile.R_ForwardSupportModelSpeed = 0;

            profile.R_BackModelSupportSpeed = 0;
            profile.R_ForwardModelSupportSpeed = 0;

            profile.R_ForceBetweenContours = true;
            profile.R_ForceOnZChange = true;
            profile.R_LiftZEnable = true;
            profile.R_LiftZMinLength = 5f;
            profile.R_LiftZHeight = 0.2f;
            profile.R_JumpLiftZ = 0.0f;

            profile.SliceThickness = 0.1f;
            profile.NozzleDiameter = 0.4f;
            profile.EnableEdgeConnectors = 0;

            profile.NarrowSpaceRemovalOffset = 0.25f;
            profile.NarrowSpaceMinimalArea = 10f;

            profile.AvoidHoles = 10f;
            profile.AvoidHolesOffset = 0.4f;

            profile.RaftBaseDoubleContour = true;

            // IdleMoveSpeed 6500 sits between Standard15's 4800 and Fast8's 9000.
            profile.IdleMoveSpeed = 6500;

            profile.NozzleOffsetHole = 0.22f;
            profile.StartGCode = "";
            profile.EndGCode = "";

            profile.PolygonLenght = 20f;
            profile.PolygonPercentage = 50f;

            profile.CheapestTravelComputationsLimit = -1;

            profile.LashCorrectionX = 0f;
            profile.LashCorrectionY = 0.0f;
            profile.LashSwitchMargin = 0.0f;

            // wchodzenie zew. kplu
            profile.ContourEntranceAngle = -65;
            profile.ContourEntranceLength = 0.5f;
            profile.ContourEntranceFeed = 0.045f;

            // wychodzenie zew. kplu
            profile.ContourExitAngle = -125;
            profile.ContourExitLength = 0.6f;
            profile.ContourExitFeed = 0f;

            // gdzie ma startować infill line 
            profile.InfillLineStart = true;

            profile.HideSeamsInCorners = true;
            profile.OffsetVisibleFirst = 0.2f;
            profile.OffsetVisibleSecond = 1f;
            profile.EnableVisibleDefInnerContour = false;
            profile.SimplifyDistanceContour = 0.0015625f;
            profile.SimplifyDistanceSupport = 0.015625f;

            profile.IsSecondContourFirst = false;
            profile.IsSecondContourLast = true;

            profile.CutContour = 0.15f;
            profile.CutContourStart = 0f;
            profile.CutContourSecond = 0.9f;
            profile.CutContourSecondStart = 0.9f;
            profile.CutInfill = 0.2f;
            profile.CutContourSupport = 0.15f;
            profile.CutContourSupportStart = 0f;

            profile.SeamZigZag = 0.25f;

            profile.SwitchExtruder = true;
            profile.ExtruderNrModel = 0;
            profile.ExtruderNrSupport = 1;
            profile.ExtruderNrRaft = 2;

            profile.OffsetDisappearPolygon = 0f;
            
            profile.EnableMinimalPrintFeederate = true;
            profile.MinimalPrintFeederate = 300;


            return profile;
        }

        /// <summary>
        /// Returns a configuration that matches Standard15 in most feeds and offsets but raises
        /// most model and support speeds. Examples: VT_InfillSpeed 4000 instead of 1800, SB speeds
        /// 4000, SS_Speed 4500 and IdleMoveSpeed 9000. A few raft and first-layer values change
        /// too, with RB_Speed 900 and FL_SecondLayerLower 0.01.
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateFastProfile8()
        {
            // Each call again constructs its own Configuration, independent of the other two
            // factory methods.
            Melvidor.Classic.Configuration.Configuration profile = new Melvidor.Classic.Configuration.Configuration();

            profile.TempExtruder = 207;
            profile.SupportTempExtruder = 0;
            profile.TempBed = 30;
            profile.EnableRaft = true;
            profile.EnableSupport = true;

            profile.AutofanEnable = false;
            profile.AutofanMinTime = 10f;
            profile.AutofanMaxTime = 60;
            profile.AutofanFixedEnabled = true;
            profile.AutofanFixedSpeed = 1f;

            profile.VisibleBottomFirst = false;
            profile.EnableFirstLayer = true;
            profile.EnableBridge = true;

            profile.SL_ContourFeed = 0.02f;
            // SL_ContourSpeed 1100 is the one place this method is slower than Standard15's 1200.
            profile.SL_ContourSpeed = 1100;
            profile.SL_ContourOffset = 0.22f;
            profile.SL_MinSegmentLength = 0.0015625f;
            profile.SL_MinSnakeLength = 0.0015625f;
            profile.SL_LayerMinimalTime = 10;


            profile.VD_ContourOffset = 0.21f;


            profile.VD_InfillFeed = 0.03f;
            // VD infill runs at 2800 with offset 0, and the VD second-contour speed below is 3500
            // instead of 2400.
            profile.VD_InfillSpeed = 2800;
            profile.VD_InfillIncrement = 0.5f;
            profile.VD_InfillOffset = 0;
            profile.VD_InfillRotate = 45;

            profile.VD_PrintSecondContour = false;
            profile.VD_SecondContourFeed = 0.04f;
            profile.VD_SecondContourSpeed = 3500;
            profile.VD_SeceondContourOffset = 0;

            profile.VD_UseFanMaxSpeed = true;
            
            profile.VT_InfillFeed = 0.018f;
            // VT infill and second-contour speeds are both 4000, more than double Standard15's
            // 1800.
            profile.VT_InfillSpeed = 4000;
            profile.VT_InfillIncrement = 0.43f;
            profile.VT_InfillOffset = 0;
            profile.VT_InfillRotate = 45;

            profile.VT_PrintSecondContour = false;
            profile.VT_SecondContourFeed = 0;
            profile.VT_SecondContourSpeed = 4000;
            profile.VT_SeceondContourOffset = 0;

            profile.VT_OffsetToVisible = 0.4f;
            profile.VT_EatVisible = 2f;
            profile.VT_VisibleTopEatInvisible = 3f;
            profile.VT_Quantity = 9;
            profile.VT_SurfaceQuantity = 5;
            profile.VT_UseFanMaxSpeed = true;

            profile.VT_SmallFeed = 0f;


            profile.VB_InfillFeed = 0.022f;
            profile.VB_InfillSpeed = 2400;
            profile.VB_InfillIncrement = 0.45f;
            profile.VB_InfillOffset = 0.05f;
            profile.VB_InfillRotate = 45;

            profile.VB_PrintSecondContour = false;
            profile.VB_SecondContourFeed = 0.03f;
            profile.VB_SecondContourSpeed = 2400;
            profile.VB_SeceondContourOffset = 0;

            profile.VB_OffsetToVisible = 0.4f;
            profile.VB_EatVisible = 2f;
            profile.VB_Quantity = 3;
            profile.VB_SurfaceQuantity = 1;


            profile.VS_Enable = true;
            profile.VS_NarrowSpaceRemovalOffset = 0.65f;
            profile.VS_NarrowSpaceMinimalArea = 4f;
            profile.VS_Feed = 0.0155f;
            // VS_Speed 2000 is the only VS value that differs from the other two methods.
            profile.VS_Speed = 2000;
            profile.VS_Increment = 0.6f;
            profile.VS_Offset = 0.395f;
            profile.VS_MinSegmentLength = 0.0015625f;
            profile.VS_MinSnakeLength = 0.0015625f;


            profile.IV_ContourFeed = 0.019f;
            // The IV contour and infill speeds rise to 3500. The IV second contour stays at 2800
            // with feed 0.005, as in Quality.
            profile.IV_ContourSpeed = 3500;
            profile.IV_ContourOffset = 0.55f;
            profile.IV_InfillFeed = 0.03f;
            profile.IV_InfillIncrement = 1f;
            profile.IV_InfillOffset = 0.55f;
            profile.IV_InfillSpeed = 3500;
            profile.IV_InfillRotate = 45;
            profile.IV_PrintSecondContour = true;
            profile.IV_SecondContourFeed = 0.005f;
            profile.IV_SecondContourSpeed = 2800;
            profile.IV_SeceondContourOffset = 0.4f;


            profile.FL_ContourFeed = 0.032f;
            // FL_ContourSpeed 1500 is raised while FL_InfillSpeed stays at 1000.
            // FL_SecondLayerLower drops to 0.01.
            profile.FL_ContourSpeed = 1500;
            profile.FL_InfillFeed = 0.035f;
            profile.FL_InfillSpeed = 1000;
            profile.FL_InfillIncrement = 0.45f;
            profile.FL_InfillOffset = 0.4f;
            profile.FL_SecondLayerLower = 0.01f;


            profile.FL_SupportFeed = 0.02f;
            profile.FL_ModelSpace = 0.27f;


            profile.SB_Feed = 0.0155f;
            // SB speed and contour speed are both 4000, the highest SB values among the three
            // methods.
            profile.SB_Speed = 4000;
            profile.SB_ContourSpeed = 4000;
            profile.SB_Increment = 4f;
            profile.SB_InfillRotate = 60f;
            profile.SB_MinimalSupportArea = 0f;
            profile.SB_SupportPyramidAngle = 0;
            profile.SB_HorizontalSpace = 0.90f;
            profile.SB_VerticalSpaceTop = 2;
            profile.SB_VerticalSpaceBottom = 0;
            profile.SB_Angle = 20f;
            profile.SB_ContourOffset = 0.50f;


            profile.SG_InfillFeed = 0.035f;
            // SG_InfillSpeed 4000 replaces the 3000 used in the other two methods.
            profile.SG_InfillSpeed = 4000;
            profile.SG_InfillIncrement = 0.80f;
            profile.SG_InfillOffset = 0f;
            profile.SG_InfillRotate = -60f;


            profile.SS_Feed = 0.014855f;
            // SS_Speed 4500 is the highest speed assigned in the support groups here. Feed and
            // quantity match Standard15.
            profile.SS_Speed = 4500;
            profile.SS_Increment = 0.43f;
            profile.SS_InfillOffset = 0f;
            profile.SS_InfillRotate = 10f;
            profile.SS_Enlarge = 2f;
            profile.SS_Offset = 0f;
            profile.SS_Quantity = 1;


            profile.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            profile.SO_SupportSmallOffsetToSupport = 0.2f;
            profile.SO_SupportOffsetToSuportInterface = 0.2f;

            profile.BR_InfillFeed = 0.034f;
            profile.BR_InfillSpeed = 3400;
            profile.BR_InfillIncrement = 0.41f;
            profile.BR_InfillOffset = -0.1f;
            
            profile.BR_PrintSecondContour = false;
            // BR_SecondContourSpeed is 2400 here, as in Quality. Standard15 alone uses 2800.
            profile.BR_SecondContourSpeed = 2400;
            profile.BR_SecondContourOffset = 0;

            profile.BR_MaxLenght = 18f;
            profile.BR_EnlargeOffset = 0.6f;


            profile.RB_ContourOffset = 6f;
            profile.RB_Feed = 0.13f;
            // RB_Speed 900 falls between Standard15's 600 and Quality's 1000.
            profile.RB_Speed = 900;
            profile.RB_Increment = 4.5f;
            profile.RB_InfillOffset = 1.3f;
            profile.RB_InfillRotate = 0;

            profile.RB_Height = 0.25f;
            profile.RB_CleaningLineLenght = 120f;
            profile.RB_RaftDefaultHeight = 0.2f;
            
            profile.RB_FanSpeed = 100;

            profile.R2_Feed = 0.04f;
            // Raft layer speeds are lowered here: R2 and RG at 1600, and RS at 2000 below.
            profile.R2_Speed = 1600;
            profile.R2_Quantity = 1;


            profile.RG_Feed = 0.07f;
            profile.RG_Speed = 1600;
            profile.RG_Increment = 1f;
            profile.RG_InfillRotate = 90f;
            profile.RG_Quantity = 2;


            profile.RS_ContourOffset = 4f;
            profile.RS_Feed = 0.03f;
            profile.RS_Speed = 2000;
            profile.RS_Increment = 0.39f;
            profile.RS_InfillRotate = 10f;
            profile.RS_Quantity = 3;

            profile.R_Back = 1.2f;
            profile.R_Forward = 1.23f;

            profile.R_BackSupport = 0.0f;
            profile.R_ForwardSupport = 0.0f;
            profile.R_LongJump = 0.0f;
            profile.R_LongJumpAdd = 0.0f;
            profile.R_ForwardIdle = 0.0f;

            profile.R_MinLenght = 2f;

            profile.R_BackSupportModel = 0.0f;
            profile.R_ForwardSupportModel = 0.0f;

            profile.R_BackModelSupport = 0.0f;
            profile.R_ForwardModelSupport = 0.0f;


            profile.R_BackSpeed = 2200;
            profile.R_ForwardSpeed = 2200;

            profile.R_BackSpeedSupport = 0;
            profile.R_ForwardSpeedSupport = 0;

            profile.R_BackSupportModelSpeed = 0;
            profile.R_ForwardSupportModelSpeed = 0;

            profile.R_BackModelSupportSpeed = 0;
            profile.R_ForwardModelSupportSpeed = 0;

            profile.R_ForceBetweenContours = true;
            profile.R_ForceOnZChange = true;
            profile.R_LiftZEnable = true;
            profile.R_LiftZMinLength = 5f;
            profile.R_LiftZHeight = 0.2f;
            profile.R_JumpLiftZ = 0.0f;

            profile.SliceThickness = 0.1f;
            profile.NozzleDiameter = 0.4f;
            profile.EnableEdgeConnectors = 0;

            profile.NarrowSpaceRemovalOffset = 0.25f;
            profile.NarrowSpaceMinimalArea = 10f;

            profile.AvoidHoles = 10f;
            profile.AvoidHolesOffset = 0.4f;

            profile.RaftBaseDoubleContour = true;

            // IdleMoveSpeed 9000 is the highest of the three methods. The retract speeds stay at
            // Standard15's 2200.
            profile.IdleMoveSpeed = 9000;

            profile.NozzleOffsetHole = 0.22f;
            profile.StartGCode = "";
            profile.EndGCode = "";

            profile.PolygonLenght = 20f;
            profile.PolygonPercentage = 50f;

            profile.CheapestTravelComputationsLimit = -1;

            profile.LashCorrectionX = 0f;
            profile.LashCorrectionY = 0.0f;
            profile.LashSwitchMargin = 0.0f;

            // wchodzenie zew. kplu
            profile.ContourEntranceAngle = -65;
            profile.ContourEntranceLength = 0.5f;
            profile.ContourEntranceFeed = 0.045f;

            // wychodzenie zew. kplu
            profile.ContourExitAngle = -125;
            profile.ContourExitLength = 0.6f;
            profile.ContourExitFeed = 0f;

            // gdzie ma startować infill line 
            profile.InfillLineStart = true;

            profile.HideSeamsInCorners = true;
            profile.OffsetVisibleFirst = 0.2f;
            profile.OffsetVisibleSecond = 1f;
            profile.EnableVisibleDefInnerContour = false;
            profile.SimplifyDistanceContour = 0.0015625f;
            profile.SimplifyDistanceSupport = 0.015625f;

            profile.IsSecondContourFirst = false;
            profile.IsSecondContourLast = true;

            profile.CutContour = 0.15f;
            profile.CutContourStart = 0f;
            profile.CutContourSecond = 0.9f;
            profile.CutContourSecondStart = 0.9f;
            profile.CutInfill = 0.2f;
            profile.CutContourSupport = 0.15f;
            profile.CutContourSupportStart = 0f;

            profile.SeamZigZag = 0.25f;

            profile.SwitchExtruder = true;
            profile.ExtruderNrModel = 0;
            profile.ExtruderNrSupport = 1;
            profile.ExtruderNrRaft = 2;

            profile.OffsetDisappearPolygon = 0f;
            
            profile.EnableMinimalPrintFeederate = true;
            profile.MinimalPrintFeederate = 300;


            return profile;
        }

        #pragma warning restore 1591
    }
}
