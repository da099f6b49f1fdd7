/*
 * Defines a message carrying an optional unsigned 32-bit value, where zero is treated as absent
 * and left out of the packet. ComputeFlags and ToBytes both use HasValue, so the packet is two
 * bytes for zero and six bytes otherwise. FromBytes uses the length byte to decide whether four
 * value bytes follow, then checks a trailing byte against GetFlags.
 */
using System;
using System.IO;

namespace UintMessages;

public class UintMessage : GCodeCommands.GCodeCommand
{
    private uint value;

    public override byte Version
    {
        get
        {
            return 20;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82146);
        }
    }

    public uint GetValue()
    {
        return value;
    }

    public void SetValue(uint newValue)
    {
        value = newValue;
    }

    /// <summary>
    /// Zero means no value, so a zero is never written and reads back as absent.
    /// </summary>
    private bool HasValue()
    {
        return GetValue() != 0u;
    }

    public override bool FromBytes(byte[] data)
    {
        bool result = true;
        try
        {
            using BinaryReader binaryReader = new BinaryReader(new MemoryStream(data, false));
            // The length byte is kept here because it decides whether a value follows.
            byte b = binaryReader.ReadByte();
            if (binaryReader.ReadByte() != Version)
            {
                result = false;
            }
            // Only a length above 5 means four value bytes are present; a length of 2 skips the
            // read, so the field keeps its previous value.
            if (b > 5)
            {
                SetValue(binaryReader.ReadUInt32());
            }
            if (binaryReader.ReadByte() != GetFlags())
            {
                result = false;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    public override byte ComputeFlags(bool withLength, bool withChecksum)
    {
        // The version byte counts 1, the length byte another, and a nonzero value adds 4, so
        // ToBytes gets 2 or 6.
        byte b = 1;
        if (withLength)
        {
            b++;
        }
        if (withChecksum)
        {
            b++;
        }
        if (HasValue())
        {
            b = (byte)(b + 4);
        }
        return b;
    }

    /// <summary>
    /// For value 7 the packet is [6, 20, 07, 00, 00, 00]; for zero it is just [2, 20].
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        byte b = ComputeFlags(true, false);
        byte[] packet = new byte[b];
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(packet, true)))
        {
            binaryWriter.Write(b);
            binaryWriter.Write(Version);
            // This must use the same HasValue test as ComputeFlags, or the writes would not fill
            // the array exactly.
            if (HasValue())
            {
                binaryWriter.Write(GetValue());
            }
            if (withChecksum)
            {
                byte[] packetWithChecksum = new byte[packet.Length + 1];
                packet.CopyTo(packetWithChecksum, 0);
                packetWithChecksum[packet.Length] = Crc8Checksum.Checksum.Compute(packet);
                packet = packetWithChecksum;
            }
        }
        return packet;
    }

    public override string ToString()
    {
        // The value and its brackets are shown only when nonzero; otherwise only the version and
        // label remain.
        string text = (HasValue() ? (StringResources.StringTable.GetMessage(79870) + GetValue() + StringResources.StringTable.GetMessage(21304)) : "");
        return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + Label + text;
    }

    public UintMessage()
    {
    }
}
