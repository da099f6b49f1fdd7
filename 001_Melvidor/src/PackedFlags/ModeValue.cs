/*
 * Packs two flags into bits 0 and 1 of a byte and back, and picks a display message for each flag
 * combination.
 */
using StringResources;

namespace PackedFlags
{
    public struct ModeValue
    {
        public bool IsPrimary;
        public bool IsSecondary;

        /// <summary>
        /// Only bits 0 and 1 are read, so 6 gives IsSecondary only and converts back to 2.
        /// </summary>
        public ModeValue(byte value)
        {
            IsPrimary = (value & 1) != 0;
            IsSecondary = (value & 2) != 0;
        }

        public ModeValue(bool isPrimary, bool isSecondary)
        {
            IsPrimary = isPrimary;
            IsSecondary = isSecondary;
        }

        public static implicit operator byte(ModeValue mode)
        {
            byte value = 0;
            if (mode.IsPrimary)
            {
                value |= 1;
            }
            if (mode.IsSecondary)
            {
                value |= 2;
            }
            return value;
        }

        /// <summary>
        /// Checks both flags, then primary only, then neither, then secondary only, and returns a
        /// different StringTable message for each case.
        /// </summary>
        public override string ToString()
        {
            if (IsPrimary && IsSecondary)
            {
                return StringTable.GetMessage(85056);
            }
            if (IsPrimary)
            {
                return StringTable.GetMessage(85088);
            }
            if (!IsSecondary)
            {
                return StringTable.GetMessage(85108);
            }
            return StringTable.GetMessage(85134);
        }
    }
}
