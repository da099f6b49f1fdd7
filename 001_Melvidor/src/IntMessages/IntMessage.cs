/*
 * Defines a message that carries one 32-bit integer and converts it to and from a packet. ToBytes
 * sizes the packet through ComputeFlags, writes the length, Version 22 and the integer, and may
 * add a CRC-8 byte. FromBytes reads the same fields back with a BinaryReader, checks the version
 * and a trailing byte against GetFlags, and returns false on any mismatch or read failure.
 */
using System;
using System.IO;

namespace IntMessages;

public class IntMessage : GCodeCommands.GCodeCommand
{
    private int number;

    public int GetNumber()
    {
        return number;
    }

    public void SetNumber(int value)
    {
        number = value;
    }

    public override byte Version
    {
        get
        {
            return 22;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82228);
        }
    }

    public IntMessage()
    {
    }

    public IntMessage(int value)
    {
        number = value;
    }

    /// <summary>
    /// The packet is six bytes, and BinaryWriter writes the integer little-endian; for number 1 it
    /// is 06 16 01 00 00 00, where 0x16 is the version 22.
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        byte length = ComputeFlags(true, false);
        byte[] bytes = new byte[length];
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
        {
            binaryWriter.Write(length);
            binaryWriter.Write(Version);
            binaryWriter.Write(number);
            // The six-byte array is full here, so the checksum is taken over the whole packet.
            if (withChecksum)
            {
                byte[] bytesWithChecksum = new byte[bytes.Length + 1];
                bytes.CopyTo(bytesWithChecksum, 0);
                bytesWithChecksum[bytes.Length] = Crc8Checksum.Checksum.Compute(bytes);
                bytes = bytesWithChecksum;
            }
        }
        return bytes;
    }

    /// <summary>
    /// Needs at least seven bytes: length, version, four integer bytes and a trailing byte; fewer
    /// end in the catch and give false.
    /// </summary>
    public override bool FromBytes(byte[] data)
    {
        bool result = true;
        try
        {
            using BinaryReader binaryReader = new BinaryReader(new MemoryStream(data, false));
            _ = binaryReader.ReadByte();
            if (binaryReader.ReadByte() != Version)
            {
                result = false;
            }
            // The integer is stored before the trailing check, so a false result can still leave a
            // new number in place.
            number = binaryReader.ReadInt32();
            if (binaryReader.ReadByte() != GetFlags())
            {
                result = false;
            }
        }
        catch (Exception)
        {
            result = false;
        }
        return result;
    }

    public override byte ComputeFlags(bool withLength, bool withChecksum)
    {
        // The version byte plus four integer bytes give 5; with the length byte ToBytes gets 6.
        byte b = 5;
        if (withLength)
        {
            b++;
        }
        if (withChecksum)
        {
            b++;
        }
        return b;
    }

    public override string ToString()
    {
        return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + Label + StringResources.StringTable.GetMessage(79870) + number + StringResources.StringTable.GetMessage(21304);
    }
}
