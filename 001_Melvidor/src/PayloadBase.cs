/// <summary>
/// Bytes exchanged with a printer: a command with its header, or a raw chunk of a reply.
/// </summary>
public abstract class PayloadBase
{
    public byte[] Data;

    public abstract int Length { get; }

    public abstract byte[] ToBytes();
}
