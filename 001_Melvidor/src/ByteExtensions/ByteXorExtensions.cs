namespace ByteExtensions
{
    /// <summary>
    /// XOR with the same mask is its own inverse, so calling XorWith twice returns the original
    /// bytes.
    /// </summary>
    public static class ByteXorExtensions
    {
        public static byte[] XorWith(this byte[] bytes, byte mask = 0xFF)
        {
            // Works on a copy and never changes the input array.
            byte[] array = new byte[bytes.Length];

            //copy the bytes
            bytes.CopyTo(array, 0);

            //"masking"
            for (int i = 0; i < bytes.Length; i++)
            {
                array[i] ^= mask;

            }

            return array;
        }
    }
}
