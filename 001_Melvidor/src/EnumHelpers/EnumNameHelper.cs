/*
 * Maps enum values to their declared names, giving an empty string for undefined values so
 * GetNames keeps one entry per input.
 */
using System;
using System.Linq;

namespace EnumHelpers
{
    public class EnumNameHelper
    {
        public static string GetName<T>(T value)
        {
            if (Enum.IsDefined(typeof(T), value))
                return Enum.GetName(typeof(T), value);

            return "";
        }

        public static string[] GetNames<T>(params T[] values)
        {
            return values.Select(GetName<T>).ToArray();
        }
    }
}
