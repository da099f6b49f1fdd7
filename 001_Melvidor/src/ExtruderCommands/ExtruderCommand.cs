/*
 * Lists byte-sized extruder commands numbered 0 to 13 without gaps.
 */
namespace ExtruderCommands
{
    /// <summary>
    /// Because the underlying type is byte, each value casts straight to a single byte.
    /// </summary>
    public enum ExtruderCommand : byte
    {
        GarbageCenter = 0,
        ExtruderSwitchingToModelSlow = 1,
        ExtruderSwitchingToSupportSlow = 2,
        ExtruderSwitchingToModelFast = 3,
        ExtruderSwitchingToSupportFast = 4,
        ExtruderSwitchingToModelBrushAvoid = 5,
        ExtruderSwitchingToSupportBrushAvoid = 6,
        ExtruderSwitchingToModelGarbageSide = 7,
        ExtruderSwitchingToSupportGarbageSide = 8,
        ExtruderSwitchingToModelGarbageOutSide = 9,
        ExtruderSwitchingToSupportGarbageOutSide = 10,
        HotendCleaningPosition = 11,
        LoadingModelMaterial = 12,
        LoadingSupportMaterial = 13,
    }
}
