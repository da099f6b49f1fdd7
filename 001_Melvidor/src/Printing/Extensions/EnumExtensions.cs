/*
 * Maps a ProfileKind to a flag: Standard gives false, ExtraHigh gives true, and any other value,
 * Dual included, throws ArgumentOutOfRangeException.
 */
using PrinterModes;
using System;

namespace Printing.Extensions
{
    public static class EnumExtensions
    {
        public static bool ToBoolean(this ProfileKind printingPrecision)
        {
            return printingPrecision switch
            {
                ProfileKind.Standard => false,
                ProfileKind.ExtraHigh => true,
                _ => throw new ArgumentOutOfRangeException(nameof(printingPrecision), printingPrecision, null)
            };
        }
    }
}
