/// <summary>
/// Wraps a byte array as a payload whose length and serialized bytes are the array itself,
/// unchanged.
/// </summary>
public class RawPayload : PayloadBase
{
    public static int GetMaxChunkSize()
    {
        return 1024;
    }
    public override int Length => Data.Length;


    public RawPayload(byte[] data)
    {
        Data = data;
    }

    public override byte[] ToBytes()
    {
        return Data;
    }
}
