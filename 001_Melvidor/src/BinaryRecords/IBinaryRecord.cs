/*
 * Declares a named record that converts itself to and from a byte array.
 */
namespace BinaryRecords
{
    public interface IBinaryRecord
    {
        string Name { get; }

        byte[] ToBytes();

        void FromBytes(byte[] data);
    }
}
