/*
 * Defines a message that carries one ModeValue, stored as a single byte, and converts it to and
 * from a packet. ToBytes writes the length from ComputeFlags, Version 21 and the mode byte, and
 * can add a CRC-8 byte. FromBytes reads the same fields in order with a BinaryReader and then
 * checks one extra trailing byte against GetFlags. Any read failure is turned into a false result,
 * not an exception.
 */
using System;
using System.IO;
using PackedFlags;

namespace EnumMessages;

public class EnumMessage : GCodeCommands.GCodeCommand
{
    /// <summary>
    /// Written as one byte on the wire, so its byte form must round-trip through the ModeValue byte
    /// constructor used in FromBytes.
    /// </summary>
    private ModeValue mode;

    public ModeValue GetMode()
    {
        return mode;
    }

    public void SetMode(ModeValue value)
    {
        mode = value;
    }

    public override byte Version
    {
        get
        {
            return 21;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82178);
        }
    }

    public EnumMessage()
    {
        SetMode(default(ModeValue));
    }

    public EnumMessage(ModeValue value)
    {
        SetMode(value);
    }

    /// <summary>
    /// Builds the mode from two flags through ModeValue's two-bool constructor.
    /// </summary>
    public EnumMessage(bool first, bool second)
    {
        SetMode(new ModeValue(first, second));
    }

    /// <summary>
    /// The packet is [3, 21, mode], four bytes when a checksum is added.
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        byte length = ComputeFlags(true, false);
        byte[] bytes = new byte[length];
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
        {
            binaryWriter.Write(length);
            binaryWriter.Write(Version);
            binaryWriter.Write((byte)GetMode());
            // The three-byte array is already full when this runs, so the checksum covers every
            // written byte.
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
    /// Reads four bytes in order: length, which is ignored, version, mode, and a trailing byte
    /// checked against GetFlags.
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
            // The mode is stored before the trailing check, so it changes even when the method
            // then returns false.
            SetMode(new ModeValue(binaryReader.ReadByte()));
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

    /// <summary>
    /// The mode byte and version make 2, plus one each for length and checksum, so ToBytes gets 3.
    /// </summary>
    public override byte ComputeFlags(bool withLength, bool withChecksum)
    {
        byte b = 2;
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
        return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + Label + StringResources.StringTable.GetMessage(79870) + GetMode() + StringResources.StringTable.GetMessage(21304);
    }
}
