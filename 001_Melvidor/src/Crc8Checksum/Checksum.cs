/*
 * Computes an 8-bit CRC, most significant bit first, through a 256-entry table that the static
 * constructor fills once using the XOR constant 213.
 */
using BinaryPacking;

namespace Crc8Checksum
{
    public static class Checksum
    {
        private static byte[] Table;

        static Checksum()
        {
            Table = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                int value = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    // Bits above 7 pile up in value, but they never affect the bit-7 test or the
                    // byte kept at the end.
                    if ((value & 128) != 0)
                    {
                        value = value << 1 ^ 213;
                    }
                    else
                    {
                        value <<= 1;
                    }
                }
                Table[i] = (byte)value;
            }
        }

        public static byte Compute(byte[] data)
        {
            // Starts from 0 with no final XOR, so null or empty data yields 0.
            byte crc = 0;
            if (data != null && data.Length != 0)
            {
                foreach (byte b in data)
                {
                    crc = Table[crc ^ b];
                }
            }
            return crc;
        }

        /// <summary>
        /// Compares the packed value's flags with the expected byte directly; no CRC is computed
        /// here.
        /// </summary>
        public static bool Matches(IBinaryPacked packed, byte expected)
        {
            return packed.GetFlags() == expected;
        }
    }
}
