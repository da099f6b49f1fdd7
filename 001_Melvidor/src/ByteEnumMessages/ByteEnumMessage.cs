/*
 * Defines a message that carries a single byte, shown as a section kind, and converts it to and
 * from a byte packet. ToBytes asks ComputeFlags for the packet length and writes the length,
 * Version 26 and the kind, then optionally appends a CRC-8 of those bytes. FromBytes reads by
 * fixed index, checks the version and the last byte against GetFlags, and reports a mismatch
 * through its result.
 */
using System;
using System.IO;
using System.Linq;

namespace ByteEnumMessages;

public class ByteEnumMessage : GCodeCommands.GCodeCommand
{
    /// <summary>
    /// The one payload byte; it is written as is and cast to a section kind only for display.
    /// </summary>
    private byte kind;

    public byte GetKind()
    {
        return kind;
    }

    public void SetKind(byte value)
    {
        kind = value;
    }

    public override byte Version
    {
        get
        {
            return 26;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82274);
        }
    }

    public ByteEnumMessage()
    {
    }

    public ByteEnumMessage(byte value)
    {
        SetKind(value);
    }

    /// <summary>
    /// With no checksum the packet is three bytes, [3, 26, kind]; with a checksum a fourth byte
    /// holds the CRC-8 of those three.
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        // With the length byte and no checksum this is 2 + 1 = 3, which is also the first byte
        // written.
        byte length = ComputeFlags(true, false);
        byte[] bytes = new byte[length];
        // The stream wraps the fixed three-byte array, so the three writes must fill it exactly.
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
        {
            binaryWriter.Write(length);
            binaryWriter.Write(Version);
            binaryWriter.Write(GetKind());
        }
        // The checksum covers the finished packet, so it is added only after the writer has
        // written all of it.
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
    /// An array shorter than three bytes throws IndexOutOfRangeException, because nothing here
    /// catches it.
    /// </summary>
    public override bool FromBytes(byte[] data)
    {
        bool result = true;
        if (data[1] != Version)
        {
            result = false;
        }
        // The kind is stored even when the version check has failed, so a false result can still
        // change this object.
        SetKind(data[2]);
        // The last byte is compared, so for a three-byte packet without a checksum the kind byte
        // itself is checked against GetFlags.
        if (data.Last() != GetFlags())
        {
            result = false;
        }
        return result;
    }

    public override byte ComputeFlags(bool withLength, bool withChecksum)
    {
        // Two bytes, version and kind, plus one each for the length and checksum bytes.
        return (byte)(2 + (withLength ? 1 : 0) + (withChecksum ? 1 : 0));
    }

    public override string ToString()
    {
        return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + Label + StringResources.StringTable.GetMessage(14766) + ((Printing.Sections.SectionKind)GetKind()).ToString() + StringResources.StringTable.GetMessage(21290) + GetKind() + StringResources.StringTable.GetMessage(21304);
    }
}
