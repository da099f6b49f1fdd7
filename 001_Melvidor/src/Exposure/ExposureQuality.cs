/*
 * Flags enum whose only member, Medium, occupies bit value 2.
 */
using System;

namespace Exposure
{
    [Flags]
    public enum ExposureQuality
    {
		Medium = 0x2
	}
}
