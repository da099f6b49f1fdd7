/*
 * Contract for a named item that round-trips through a byte array.
 */
namespace Chunks
{
    public interface IChunk
    {
		string Name {
			get;
		}
		
		byte[] ToBytes();
		void FromBytes(byte[] data);
	}
}
