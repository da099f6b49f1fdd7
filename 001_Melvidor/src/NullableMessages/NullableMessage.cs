/*
 * Defines a message that holds a contour kind and up to three optional integers and converts it to
 * and from a packet. A StatusFlags byte records which integers are present, and only those are
 * written, so the packet size depends on the values. ComputeFlags and ToBytes must agree on that
 * size, because the packet array is created at exactly the computed length before anything is
 * written. FromBytes reads the flags first and uses them to decide how many integers follow, then
 * checks a trailing byte against GetFlags, with any failure giving false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Printing.Enums;
using Telemetry.Flags;

namespace NullableMessages;

public class NullableMessage : GCodeCommands.GCodeCommand
{
    private ContourType kind;

    /// <summary>
    /// Each of the three values is optional, and a null value is left out of the packet, not
    /// written as zero.
    /// </summary>
    private int? firstValue;

    private int? secondValue;

    private int? thirdValue;

    public ContourType GetKind()
    {
        return kind;
    }

    public void SetKind(ContourType value)
    {
        kind = value;
    }

    public int? FirstValue
    {
        get
        {
            return firstValue;
        }
        set
        {
            firstValue = value;
        }
    }

    public int? SecondValue
    {
        get
        {
            return secondValue;
        }
        set
        {
            secondValue = value;
        }
    }

    public int? ThirdValue
    {
        get
        {
            return thirdValue;
        }
        set
        {
            thirdValue = value;
        }
    }

    public override byte Version
    {
        get
        {
            return 27;
        }
    }

    public override string Label
    {
        get
        {
            return StringResources.StringTable.GetMessage(82294);
        }
    }

    public NullableMessage()
    {
        kind = ContourType.Unknown;
    }

    public NullableMessage(ContourType type, int? first = default(int?), int? second = default(int?), int? third = default(int?))
    {
        kind = ContourType.Unknown;
        kind = type;
        firstValue = first;
        secondValue = second;
        thirdValue = third;
    }

    /// <summary>
    /// Layout: length, version 27, kind byte, flags byte, then each present integer in first,
    /// second, third order, each four bytes little-endian.
    /// </summary>
    public override byte[] ToBytes(bool withChecksum)
    {
        byte length = ComputeFlags(true, false);
        byte[] bytes = new byte[length];
        using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
        {
            binaryWriter.Write(length);
            binaryWriter.Write(Version);
            binaryWriter.Write((byte)kind);
            // The three flag properties each mark whether one value is present; the reader depends
            // on this to know which integers follow.
            StatusFlags flags = default(StatusFlags);
            flags.IsEnabled = firstValue.HasValue;
            flags.IsVisible = secondValue.HasValue;
            flags.IsLocked = thirdValue.HasValue;
            binaryWriter.Write((byte)flags);
            // These writes must follow the same order as the reads in FromBytes, or the values
            // would come back in the wrong fields.
            if (firstValue.HasValue)
            {
                binaryWriter.Write(firstValue.Value);
            }
            if (secondValue.HasValue)
            {
                binaryWriter.Write(secondValue.Value);
            }
            if (thirdValue.HasValue)
            {
                binaryWriter.Write(thirdValue.Value);
            }
        }
        // The checksum is added after the writer is closed and covers the whole packet, flags and
        // values included.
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
    /// A value whose flag is clear is not read, so that field keeps whatever it held before this
    /// call.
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
            kind = (ContourType)binaryReader.ReadByte();
            // The flags byte must be read before the values, since it decides how many four-byte
            // reads follow.
            StatusFlags flags = new StatusFlags(binaryReader.ReadByte());
            if (flags.IsEnabled)
            {
                firstValue = binaryReader.ReadInt32();
            }
            if (flags.IsVisible)
            {
                secondValue = binaryReader.ReadInt32();
            }
            if (flags.IsLocked)
            {
                thirdValue = binaryReader.ReadInt32();
            }
            // The trailing byte is read only after all present values, so its position moves with
            // the number of integers.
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
    /// Base 3 covers version, kind and flags; each present value adds 4, so with first and third
    /// set and the length byte it is 4 + 8 = 12.
    /// </summary>
    public override byte ComputeFlags(bool withLength, bool withChecksum)
    {
        byte b = 3;
        if (withLength)
        {
            b++;
        }
        if (withChecksum)
        {
            b++;
        }
        if (firstValue.HasValue)
        {
            b = (byte)(b + 4);
        }
        if (secondValue.HasValue)
        {
            b = (byte)(b + 4);
        }
        if (thirdValue.HasValue)
        {
            b = (byte)(b + 4);
        }
        return b;
    }

    /// <summary>
    /// Only the present values are listed after the kind, each with its own label string.
    /// </summary>
    public override string ToString()
    {
        List<string> list = new List<string>();
        list.Add(GetKind().ToString());
        if (firstValue.HasValue)
        {
            list.Add(StringResources.StringTable.GetMessage(81432) + firstValue.Value);
        }
        if (secondValue.HasValue)
        {
            list.Add(StringResources.StringTable.GetMessage(81440) + secondValue.Value);
        }
        if (thirdValue.HasValue)
        {
            list.Add(StringResources.StringTable.GetMessage(81448) + thirdValue.Value);
        }
        return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + Label + StringResources.StringTable.GetMessage(79870) + string.Join(StringResources.StringTable.GetMessage(14766), list) + StringResources.StringTable.GetMessage(21304);
    }
}
