/*
 * Produces a same-length array in which each byte is XORed with its index modulo 256 and then
 * inverted.
 */
using Transformers;

namespace ByteTransforms2
{
    public class BigEndianConverter : ITransformer<byte[]>
    {
        public byte[] Transform(byte[] input)
        {
            byte[] output = new byte[input.Length];
            for (int i = 0; i < input.Length; i++)
            {
                // % binds before ^, so byte 5 at index 1 gives 4, which inverts to 251.
                int mixed = input[i] ^ i % 256;
                output[i] = (byte)~mixed;
            }
            return output;
        }
    }
}
