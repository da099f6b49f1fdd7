/*
 * Holds slicing and printing settings as public, mutable fields, most with an in-line default and
 * the rest left at the C# default of zero, false or null. A few static fields act as process-wide
 * switches shared by every instance, while the instance fields make up one independent settings
 * set. Clone gives a field-by-field copy, so a caller can adjust the copy without touching the
 * original. Static fields are not part of that copy, and a change to one is seen through every
 * instance at once.
 */
using System;

namespace Melvidor.Classic.Configuration
{
    /// <summary>
    /// Serialization through this attribute covers only instance fields; the static fields below
    /// are never written, so after deserialization they keep whatever value the running process
    /// already holds.
    /// </summary>
    [Serializable]
    public class Configuration : ICloneable
    {
        /// <summary>
        /// Declared double rather than float: in float precision this literal would round to
        /// exactly 100, so the type matters for keeping it distinct from 100. Being static
        /// readonly, it is fixed once the type is initialized and cannot be reassigned.
        /// </summary>
        public readonly static double MARGIN = 100.00000000000001;
        /// <summary>
        /// Unlike MARGIN, these statics are not readonly. Assigning one from anywhere changes it
        /// for all configurations together, and neither Clone nor deserialization gives an instance
        /// its own value.
        /// </summary>
        public static bool COMPRESS_GCODE = true;
        public static float DIFERENCE_VISIBLE_TO_INVISIBLE = 0F;
        public static bool EXTRUDE_CONTOUR_TO_INFILL = false;
        public static bool EXTRUDE_INFILL_TO_CONTOUR = false;
        public static bool REPAIR_CLIPPER_OFFSET_ERROR = true;

        /// <summary>
        /// From here on, instance fields without an initializer start at their C# default when the
        /// object is constructed: false for bool, 0 for numeric types and null for strings and
        /// nullable values.
        /// </summary>
        public bool PRINT_DISABLE_SECOND_OFFSET;
        public bool VERTICAL_SEAM = true;

        /// <summary>
        /// These two defaults are the only dimensional values set at construction in this part; the
        /// feeds, speeds and offsets that follow start at 0 until the caller assigns them.
        /// </summary>
        public float SliceThickness = 0.2f;
        public float NozzleDiameter = 0.4f;

        public float IV_InfillRotate;
        public float VD_InfillRotate;
        public float VD_InfillOffset;
        public float VD_InfillIncrement;
        /// <summary>
        /// Stored as a float, so it holds a number rather than a true/false flag; any consumer
        /// reads it numerically.
        /// </summary>
        public float EnableEdgeConnectors;

        public float SL_ContourFeed;
        public float SL_MinSegmentLength;
        public float SL_MinSnakeLength;

        public float IV_InfillFeed;
        public float IV_InfillIncrement;
        public float IV_InfillOffset;

        public float VD_InfillFeed;

        public float NarrowSpaceRemovalOffset;
        public float NarrowSpaceMinimalArea;

        public float AvoidHoles = 10f;
        public float AvoidHolesOffset = 0.4f;

        /// <summary>
        /// Speeds are kept as int, while the matching feeds below are float, so speed values have
        /// no fractional part.
        /// </summary>
        public int R2_Speed;
        public int RG_Speed;
        public int RS_Speed;
        public float R2_Feed;
        public float RG_Feed;
        public float RS_Feed;
        public float RG_InfillRotate;
        public float RS_InfillRotate;

        /// <summary>
        /// Quantities are int, so nothing at the type level stops negative values; only the code
        /// that reads them can limit the range.
        /// </summary>
        public int R2_Quantity;
        public int RG_Quantity;
        public int RS_Quantity;
        public float RG_Increment;
        public float RS_Increment;

        /// <summary>
        /// Starts at 0.2, while RB_Height further down has no initializer and starts at 0, so the
        /// two hold separate values.
        /// </summary>
        public float RB_RaftDefaultHeight = 0.2f;
        public float SB_InfillRotate;
        public float SB_Increment;
        public int SB_Speed;
        public int SB_ContourSpeed;
        public float SB_Feed;
        public float SB_ContourOffset;
        public float SB_HorizontalSpace;
        /// <summary>
        /// Top starts at 1 and Bottom at 0, so a new object is already asymmetric here before any
        /// settings are loaded.
        /// </summary>
        public int SB_VerticalSpaceTop = 1;
        public int SB_VerticalSpaceBottom;
        public float SB_Angle = 26.56505f;
        public int SB_MinimalHeight = 3;

        public float SS_Enlarge;

        public bool SUPPORT_LITE;
        public bool OPTIMIZE_SUPPORT;

        public float SB_SupportPyramidAngle = 60f;
        public float SB_MinimalSupportArea = 50f;

        /// <summary>
        /// A freshly built object carries 260 for the model extruder but 0 for SupportTempExtruder,
        /// which has no initializer, until the caller sets it.
        /// </summary>
        public int TempExtruder = 260;
        public int SupportTempExtruder;
        public int LowTempModel = 150;
        public int LowTempSupport = 150;

        public int WarmingTimeFromLowTempModel;
        public int WarmingTimeFromLowTempSupport;
        public int WarmingMarginTimeFromLowTempModel;
        public int WarmingMarginTimeFromLowTempSupport;

        /// <summary>
        /// Starts at -1 rather than the 0 that the other uninitialized temperatures get, so a value
        /// left unassigned differs from an explicit 0.
        /// </summary>
        public int TempBed = -1;

        public int SL_ContourSpeed;
        public int IV_InfillSpeed;
        public int VD_InfillSpeed;
        public int IdleMoveSpeed;


        public float SL_ContourOffset;


        public float PRINT_NOOZLE_OFFSET_ADD;
        public float NozzleOffsetHole = 0.22f;
        public float NozzleOffsetHoleAdd = 0.22f;

        public bool EnableSupport;
        public bool EnableRaft;

        /// <summary>
        /// Both are null after construction, not empty strings. After Clone the copy refers to the
        /// same string objects, but strings are immutable, so giving the clone new text leaves the
        /// original unchanged.
        /// </summary>
        public string StartGCode;
        public string EndGCode;

        public float PolygonLenght;
        public float PolygonPercentage;
        public float IV_ContourOffset;

        public int CheapestTravelComputationsLimit;

        public float LashCorrectionX;
        public float LashCorrectionY;
        public float LashSwitchMargin;

        /// <summary>
        /// Typed byte, so only 0 to 255 fit. A larger int needs an explicit cast, which wraps in an
        /// unchecked context.
        /// </summary>
        public byte ADDITIONAL_FAN_SPEED;
        public bool AutofanEnable;
        public float AutofanMinTime = 5f;
        public float AutofanMaxTime = 60f;

        public bool AutofanFixedEnabled;
        public float AutofanFixedSpeed = 0.8f;

        public float InventureBackFanSpeed;

        public float ContourEntranceAngle = -90f;
        public float ContourEntranceLength = 0.5f;
        public float ContourEntranceFeed = 0.045f;
        public float ContourExitAngle = -135f;
        public float ContourExitLength = 0.5f;
        public float ContourExitFeed;
        public bool InfillLineStart = true;
        public bool HideSeamsInCorners;
        public bool VisibleBottomFirst;

        public int RB_Speed;
        public float RB_Feed;
        public float RB_ContourOffset;
        public float RS_ContourOffset;
        public float RB_Increment;
        public float RB_InfillOffset;
        public bool RaftBaseDoubleContour;
        public float RB_InfillRotate;
        public float RB_Height;
        public float RB_CleaningLineLenght;
        /// <summary>
        /// Nullable, so "not set" (null, the default) is kept apart from an explicit 0. Clone
        /// copies whichever state it holds.
        /// </summary>
        public int? RB_FanSpeed;

        public float RAFT_FAN_ENABLE_AREA = 1000f;
        /// <summary>
        /// Also a byte, so the same 0 to 255 range applies as for ADDITIONAL_FAN_SPEED.
        /// </summary>
        public byte RAFT_FAN_SPEED = 76;

        public bool EnableFirstLayer;
        public float FL_ContourFeed;
        public float FL_InfillFeed;
        public int FL_ContourSpeed;
        public int FL_InfillSpeed;
        public float FL_InfillIncrement;
        public float FL_InfillOffset;
        public float FL_SecondLayerLower;
        public float FL_SupportFeed;
        public float FL_ModelSpace;

        public float SS_InfillRotate;
        public float SS_Feed;
        public int SS_Speed;
        public float SS_Increment;
        public float SS_InfillOffset;
        public float SS_Offset;
        /// <summary>
        /// SS_Quantity and SS_AntiWarpingRing_Layers both start at 2, unlike the other quantity
        /// fields, which start at 0.
        /// </summary>
        public int SS_Quantity = 2;
        public float SS_ContourFeed;
        public int SS_ContourSpeed;
        public int SS_AntiWarpingRing_Layers = 2;
        public float SS_AntiWarpingRing_Offset = 0.4f;
        public float SS_AntiWarpingRing_Width = 0.39f;

        public float SG_InfillRotate;
        public float SG_InfillFeed;
        public int SG_InfillSpeed;
        public float SG_InfillIncrement;
        public float SG_InfillOffset;

        public float SO_SupportSmallOffsetToSupportInterface;
        public float SO_SupportOffsetToSuportInterface;
        public float SO_SupportSmallOffsetToSupport;

        public float SBT_InfillFeed;
        public int SBT_InfillSpeed;
        public float SBT_InfillIncrement;
        public float SBT_InfillOffset;
        public float SBT_InfillRotate;
        public float SBT_FloodOffset;

        public float R_Back;
        public float R_Forward;
        public float R_BackSupport;
        public float R_ForwardSupport;
        public float R_ForwardIdle;
        public float R_BackSupportModel;
        public float R_ForwardSupportModel;
        public float R_BackModelSupport;
        public float R_ForwardModelSupport;
        public float R_MinLenght;
        public int R_BackSpeed;
        public int R_ForwardSpeed;
        public int R_BackSpeedSupport;
        public int R_ForwardSpeedSupport;
        public int R_BackSupportModelSpeed;
        public int R_ForwardSupportModelSpeed;
        public int R_BackModelSupportSpeed;
        public int R_ForwardModelSupportSpeed;

        public bool R_ForceBetweenContours;
        public bool R_ForceOnZChange;
        public float R_LongJump;
        public float R_LongJumpAdd;
        public bool R_LiftZEnable;
        /// <summary>
        /// Starts at -1, a negative length, while the other lift values start at 0.2 or 0. Code
        /// that compares a length against it sees a negative threshold unless the caller assigns
        /// one.
        /// </summary>
        public float R_LiftZMinLength = -1f;
        public float R_LiftZHeight = 0.2f;
        public float R_JumpLiftZ;

        public float ES_PositionX;
        public float ES_PositionY;

        public float ES_ToModelPositionX;
        public float ES_ToModelPositionY;

        public float ES_ToSupportPositionX;
        public float ES_ToSupportPositionY;
        public float ES_ToModelSlowMoveX;

        public float ES_ToSupportSlowMoveX;

        public float ES_GarbageAvoidingToModelPosX;
        public float ES_GarbageAvoidingToModelPosY;

        public float ES_GarbageAvoidingToSupportPosX;
        public float ES_GarbageAvoidingToSupportPosY;

        public float ES_RetractionBeforeChangeToModel;
        public int ES_RetractionBeforeChangeToModelSpeed;

        public float ES_RetractionBeforeChangeToSupport;
        public int ES_RetractionBeforeChangeToSupportSpeed;

        public float ES_PurgeAfterChangeToModel;
        public int ES_PurgeAfterChangeToModelSpeed;

        public float ES_PurgeAfterChangeToSupport;
        public int ES_PurgeAfterChangeToSupportSpeed;

        public int ES_SleepTimeBeforeBrusning;
        public int ES_BrushingTimes;

        public bool ES_ExtruderSwitchInFirmware;
        public bool ES_WasteTowerEnable;

        public float ES_WasteTowerSizeX;
        public float ES_WasteTowerSizeY;

        public float ES_WasteTowerCenterX;
        public float ES_WasteTowerCenterY;

        public float ES_WasteTowerOffset;
        public int ES_WasteTowerSpeedModel;
        public int ES_WasteTowerSpeedSupport;
        public float ES_WasteTowerFeedModel;
        public float ES_WasteTowerFeedSupport;

        public float OffsetVisibleFirst;
        public float OffsetVisibleSecond;
        public bool EnableVisibleDefInnerContour;
        public float VD_ContourOffset;

        public float SimplifyDistanceSupport;
        public float SimplifyDistanceContour;

        public float IV_ContourFeed;

        public int IV_ContourSpeed;
        public int SL_LayerMinimalTime;


        public bool IsSecondContourFirst;
        public bool IsSecondContourLast;

        public float CutContour;
        public float CutContourStart;
        public float CutContourSecond = 0.6f;
        public float CutContourSecondStart = 0.8f;
        public float CutInfill;
        public float CutContourSupport;
        public float CutContourSupportStart;
        /// <summary>
        /// Only SeamZigZag and the two second-contour cut values get non-zero defaults in this
        /// group; CutContour, CutInfill and the support cuts begin at 0.
        /// </summary>
        public float SeamZigZag = 0.25f;
        public bool SwitchExtruder;

        public int ExtruderNrModel;
        /// <summary>
        /// Model and raft extruder numbers default to 0 and support to 1, so a new object already
        /// assigns support to a different extruder number than the model.
        /// </summary>
        public int ExtruderNrSupport = 1;
        public int ExtruderNrRaft;
        public int ExtruderNrRaftSurface;
        public float MODEL_INTERFACE_OFFSET;

        public bool ENABLE_REMOVE_POLYGON;
        public float OFFSET_REMOVE_POLYGON;
        public float OffsetDisappearPolygon;

        public bool EnableMinimalPrintFeederate;
        public int MinimalPrintFeederate;

        /// <summary>
        /// The VT and VB groups share the same defaults for rotate, offset, offset-to-visible, eat,
        /// increment, speed, feed and quantity, so they only diverge once the caller sets them.
        /// </summary>
        public float VT_InfillRotate = 45f;
        public float VT_InfillOffset = 0.145f;
        public float VT_OffsetToVisible = 0.4f;
        public float VT_EatVisible = 2f;
        public float VT_VisibleTopEatInvisible;
        public float VT_InfillIncrement = 0.5f;
        public int VT_InfillSpeed = 2400;
        public float VT_InfillFeed = 0.046f;
        public int VT_Quantity = 3;
        public int VT_SurfaceQuantity = 2;
        public bool VT_UseFanMaxSpeed;
        public float VT_SmallFeed = 0.0155f;
        public float VT_SmallRemovalOffset;

        public float VB_InfillRotate = 45f;
        public float VB_InfillOffset = 0.145f;
        public float VB_OffsetToVisible = 0.4f;
        public float VB_EatVisible = 2f;
        public float VB_InfillIncrement = 0.5f;
        public int VB_InfillSpeed = 2400;
        public float VB_InfillFeed = 0.046f;
        public int VB_Quantity = 3;
        /// <summary>
        /// Typed uint with 1u, while VT_SurfaceQuantity is int. It can never hold a negative value,
        /// and assigning an int needs an explicit cast, which wraps a negative number to a large
        /// positive one in an unchecked context.
        /// </summary>
        public uint VB_SurfaceQuantity = 1u;

        public bool VD_PrintSecondContour;
        public bool VT_PrintSecondContour;
        public bool VB_PrintSecondContour;
        public bool IV_PrintSecondContour;

        public float VD_SecondContourFeed = 0.022f;
        public float VT_SecondContourFeed = 0.022f;
        public float VB_SecondContourFeed = 0.022f;
        public float IV_SecondContourFeed = 0.022f;

        public int VD_SecondContourSpeed = 2400;
        public int VT_SecondContourSpeed = 2400;
        public int VB_SecondContourSpeed = 2400;
        public int IV_SecondContourSpeed = 2400;

        /// <summary>
        /// The VD, VT and VB second-contour offsets share 0.08, while the IV one starts at 0.2.
        /// </summary>
        public float VD_SeceondContourOffset = 0.08f;
        public float VT_SeceondContourOffset = 0.08f;
        public float VB_SeceondContourOffset = 0.08f;
        public float IV_SeceondContourOffset = 0.2f;

        public bool VD_UseFanMaxSpeed;

        public int SHELL_PERIMETER_COUNT = 1;

        public int MINIMAL_SHELL_FEEDRATE = 500;

        public bool SHELL_BOTTOM = true;
        public int SHELL_BOTTOM_LAYERS = 4;

        /// <summary>
        /// Both angles are double and share the same default. The other numeric settings in this
        /// class, apart from MARGIN, are float or integer.
        /// </summary>
        public double SHELL_SEAM_MIN_ANGLE_INNER = 3.9269908;
        public double SHELL_SEAM_MIN_ANGLE_OUTER = 3.9269908;

        public bool SHELL_SPIRAL;

        public bool EnableBridge;
        public float BRIDGE_ROTATE_FILL = 45f;

        public float BR_InfillOffset = 0.1f;
        public float BR_InfillIncrement = 0.5f;
        public int BR_InfillSpeed = 4800;
        public float BR_InfillFeed = 0.04f;

        public int BR_SecondContourSpeed = 2400;
        public float BR_SecondContourOffset = 0.08f;
        public bool BR_PrintSecondContour;

        public bool PRINT_BRIDGE;
        /// <summary>
        /// Starts at 10 even though EnableBridge and PRINT_BRIDGE both start false.
        /// </summary>
        public float BR_MaxLenght = 10f;

        public float BR_EnlargeOffset = 1f;

        public bool VS_Enable;
        public float VS_NarrowSpaceRemovalOffset;
        /// <summary>
        /// VS_NarrowSpaceMinimalArea starts at 10, whereas NarrowSpaceMinimalArea higher up starts
        /// at 0.
        /// </summary>
        public float VS_NarrowSpaceMinimalArea = 10f;
        public int VS_Speed = 2400;
        public float VS_Feed = 0.04f;
        public float VS_Increment = 0.5f;
        public float VS_Offset = 0.2f;
        public float VS_MinSegmentLength;
        public float VS_MinSnakeLength;

        /// <summary>
        /// Every field in this final group has an explicit initializer, so none of them starts at
        /// zero. Flow is the only one set to exactly 1 besides VT_Infill.
        /// </summary>
        public float SL_Contour = 1.25f;
        public float VD_Infill = 1.3f;
        public float VT_Infill = 1f;
        public float VT_Contour = 1.25f;
        public float VB_Infill = 1.2f;
        public float VS = 0.66f;
        public float IV_Infill = 1.9f;
        public float IV_Contour = 1.25f;
        public float FL_Contour = 1.125f;
        public float FL_Infill = 1.05f;
        public float FL_Support = 1.25f;
        public float SB = 0.8f;
        public float SG = 1.5f;
        public float SI = 0.9f;
        public float BR = 1.25f;
        public float Flow = 1f;


        /// <summary>
        /// MemberwiseClone creates a new object of the same runtime type and copies every instance
        /// field into it. Every field here is a value type, a string or a nullable int, so the two
        /// objects share no mutable state. The result is typed object, so callers must cast it
        /// back.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
