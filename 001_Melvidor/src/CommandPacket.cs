using System;
using Melvidor.Wifi.Enums;
using Melvidor.Wifi.Commands;

/// <summary>
/// The wire format is a 2-byte big-endian total length, then a 2-byte big-endian command code, then
/// the payload.
/// </summary>
public class CommandPacket : PayloadBase
{    
    public ushort CommandCode;
    public WifiCommandCode GetCommand()
    {
        return (WifiCommandCode)CommandCode;
    }

    public static int GetMaxPayloadLength()
    {
        // 65531 + 4 header bytes is the most the ushort length field can hold, so the
        // payload has to stay at or below this limit.
        return 65531;
    }

    public override int Length => Data.Length + 2 + 2;

    public CommandPacket(ushort commandCode, byte[] payload)
    {
        CommandCode = commandCode;

        // For a payload that is too long, only the second chunk is kept. It starts at byte 65531
        // and holds at most 65531 bytes. The first chunk is not stored.
        if (payload.Length > GetMaxPayloadLength())
        {
            var left = payload.Length - GetMaxPayloadLength();
            var nextSize = left > GetMaxPayloadLength() ? GetMaxPayloadLength() : left;
            var next = new byte[nextSize];
            Buffer.BlockCopy(payload, GetMaxPayloadLength(), next, 0, nextSize);
            
            Data = next;
        }
        else
        {
            Data = payload;
        }
    }

    public CommandPacket(Command command)
    {    
    }

    public CommandPacket(byte[] data)
    {
        // This reads the code in machine byte order, while ToBytes writes it big-endian. The data
        // has no length prefix here. Arrays shorter than 2 bytes throw.
        CommandCode = BitConverter.ToUInt16(data, 0);
        Data = new byte[data.Length - 2];
        Buffer.BlockCopy(data, 2, Data, 0, Data.Length);
    }

    public override byte[] ToBytes()
    {
        // The header is 4 bytes: 2 for the length and 2 for the command code. The length counts
        // the header itself. For example, a 10-byte payload gives 14.
        var length = (ushort)(4 + Data.Length); // length + command code
        var buff = new byte[length];
        var lengthBytes = BitConverter.GetBytes(length);
        if (BitConverter.IsLittleEndian)
            Array.Reverse(lengthBytes);
        lengthBytes.CopyTo(buff, 0);

        var idBytes = BitConverter.GetBytes(CommandCode);
        if (BitConverter.IsLittleEndian)
            Array.Reverse(idBytes);

        idBytes.CopyTo(buff, 2);
        Data.CopyTo(buff, 4);

        return buff;
    }
}
