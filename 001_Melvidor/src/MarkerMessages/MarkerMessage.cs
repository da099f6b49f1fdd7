/*
 * Defines a message with no payload, only a version, and converts it to and from a packet. ToBytes
 * writes the length from ComputeFlags and Version 19, with an optional CRC-8 byte. FromBytes
 * checks the version and a trailing byte against GetFlags and returns false on a mismatch or on
 * any read failure.
 */
using System;
using System.IO;

namespace MarkerMessages;

public class MarkerMessage : GCodeCommands.GCodeCommand
{
    public override byte Version
    {
        get
        {
            return 19;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82126);
        }
    }

    /// <summary>
    /// Reads three bytes: length, which is ignored, version, and a trailing byte compared with
    /// GetFlags.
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
        // Only the version byte counts toward the 1, so ToBytes gets a length of 2.
        byte b = 1;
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

    /// <summary>
    /// The packet is [2, 19], or three bytes with the CRC-8 of those two appended.
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        byte length = ComputeFlags(true, false);
        byte[] bytes = new byte[length];
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
        {
            binaryWriter.Write(length);
            binaryWriter.Write(Version);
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

    public MarkerMessage()
    {
    }
}
