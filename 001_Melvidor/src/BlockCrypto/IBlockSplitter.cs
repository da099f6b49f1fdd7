/*
 * Declares a contract that reports whether data is encrypted and splits a byte array into blocks
 * of a given size.
 */
namespace BlockCrypto
{
    public interface IBlockSplitter
    {
        bool IsEncrypted();

        byte[][] SplitBlocks(byte[] data, int blockSize);
    }
}
