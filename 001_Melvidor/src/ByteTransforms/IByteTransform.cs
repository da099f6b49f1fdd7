/*
 * Contract that processes the slice of a byte array given by offset and count.
 */
namespace ByteTransforms
{
    public interface IByteTransform
    {
        byte[] Process(byte[] data, int offset, int count);
    }
}
