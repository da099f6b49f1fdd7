/*
 * Defines a message whose payload is an arbitrary byte array and converts it to and from a packet.
 * ToBytes sizes the packet from the payload length through ComputeFlags, writes the length,
 * Version 18 and the payload, and can append a CRC-8 byte. FromBytes slices the payload out by
 * position and checks the version and the last byte against GetFlags.
 */
using System;
using System.IO;
using System.Linq;

namespace RawPayloads;

public class RawPayloadMessage : GCodeCommands.GCodeCommand
{
    /// <summary>
    /// Null after the parameterless constructor; ComputeFlags and ToBytes read its Length, so it
    /// must be set before either is called.
    /// </summary>
    private byte[] payload;

    public byte[] GetPayload()
    {
        return payload;
    }

    public void SetPayload(byte[] value)
    {
        payload = value;
    }

    public override byte Version
    {
        get
        {
            return 18;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82102);
        }
    }

    public RawPayloadMessage()
    {
    }

    public RawPayloadMessage(byte[] value)
    {
        SetPayload(value);
    }

    /// <summary>
    /// For a three-byte payload the packet is [5, 18, p0, p1, p2], plus a CRC-8 byte when asked
    /// for.
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        byte length = ComputeFlags(true, false);
        byte[] bytes = new byte[length];
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
        {
            binaryWriter.Write(length);
            binaryWriter.Write(Version);
            binaryWriter.Write(GetPayload());
        }

        if (withChecksum)
        {
            byte[] bytesWithChecksum = new byte[bytes.Length + 1];
            bytes.CopyTo(bytesWithChecksum, 0);
            bytesWithChecksum[bytes.Length] = Crc8Checksum.Checksum.Compute(bytes);
            bytes = bytesWithChecksum;
        }

        return bytes;
    }

    /// <summary>
    /// Throws on an array too short to index, because nothing here catches exceptions.
    /// </summary>
    public override bool FromBytes(byte[] data)
    {
        bool result = true;
        _ = data[0];
        if (data[1] != Version)
        {
            result = false;
        }
        // Takes everything between the version byte and the last byte; for a six-byte array that
        // is indices 2 to 4, a three-byte payload.
        SetPayload(data.Skip(2).Take(data.Length - 3).ToArray());
        if (data.Last() != GetFlags())
        {
            result = false;
        }

        return result;
    }

    public override byte ComputeFlags(bool withLength, bool withChecksum)
    {
        // Payload plus the version byte, plus the length and checksum bytes; the cast keeps only
        // the low eight bits, so the count is exact only while the payload has at most 253 bytes.
        return (byte)(GetPayload().Length + 1 + (withLength ? 1 : 0) + (withChecksum ? 1 : 0));
    }

    public override string ToString()
    {
        return string.Empty;
    }
}
