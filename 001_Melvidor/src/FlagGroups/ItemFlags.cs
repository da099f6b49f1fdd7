/*
 * Flags enum that defines only None, the zero value.
 */
using System;

namespace FlagGroups
{
    [Flags]
    internal enum ItemFlags
    {
        None = 0,
    }
}
