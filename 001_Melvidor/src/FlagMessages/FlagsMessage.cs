/*
 * Encodes and decodes a sensor-flags message with type id 10, whose payload is a single byte
 * converted from a MessageFlags value built from eight booleans. ToBytes writes the length, the
 * type id and the flags byte, and can append a checksum from rrOfL4l9N1gYse6LYv4.Checksum.
 * FromBytes reads the same layout back and replaces the stored flags. It returns false on a wrong
 * type id, a checksum that differs from GetChecksum, or an array too short to read. GetLength
 * gives the byte count that sizes the output buffer.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OpN75JlDj25rBCcdcBg;
using SN8SbQPILsf0BuM9ChR;

namespace FlagMessages
{
    public class FlagsMessage : MessageBase
    {
        private MessageFlags flags;

        public MessageFlags GetFlags()
        {
            return flags;
        }

        public void SetFlags(MessageFlags a)
        {
            flags = a;
        }

        public override byte TypeId()
        {
            return 10;
        }

        public override string TypeName()
        {
            return "GET SENSORS";
        }

        /// <summary>
        /// A plain `new FlagsMessage()` binds here, not to the all-optional constructor below,
        /// because C# prefers an overload that needs no default arguments. So the no-argument form
        /// sets all eight flags true.
        /// </summary>
        public FlagsMessage()
        {
            flags = new MessageFlags(true, true, true, true, true,true, true, true);
        }
        
        /// <summary>
        /// Any flag left out defaults to false. Passing only `a: true`, for example, sets the first
        /// flag and clears the other seven.
        /// </summary>
        public FlagsMessage(bool a = false, bool b = false, bool c = false, bool d = false, bool e = false, bool f = false, bool g = false, bool h = false)
        {
            flags = new MessageFlags(a, b,  c, d, e, f, g, h);
        }

        public override byte[] ToBytes(bool a)
        {
            // GetLength(true, false) returns 3, so the buffer holds exactly the length byte, the
            // type id and the flags byte. The length byte written first is therefore 3.
            var length = GetLength(true, false);
            var bytes = new byte[length];
            using (var binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
            {
                binaryWriter.Write(length);
                binaryWriter.Write(TypeId());
                binaryWriter.Write((byte)flags);
                if (a)
                {
                    // The checksum is computed over the three finished bytes and appended as a
                    // fourth. The leading length byte keeps the value 3.
                    var bytesWithChecksum = new byte[bytes.Length + 1];
                    bytes.CopyTo(bytesWithChecksum, 0);
                    bytesWithChecksum[bytes.Length] = rrOfL4l9N1gYse6LYv4.Checksum.Compute(bytes);
                    bytes = bytesWithChecksum;
                }
            }

            return bytes;
        }

        public override bool FromBytes(byte[] a)
        {
            var result = true;
            try
            {
                using (var binaryReader = new BinaryReader(new MemoryStream(a)))
                {
                    // The length byte is skipped and never checked against GetLength.
                    binaryReader.ReadByte();
                    if (binaryReader.ReadByte() != TypeId())
                    {
                        result = false;
                    }
                    // Flags are replaced even when the type id check above has already failed. On
                    // a false result the stored flags may hold data from the rejected array.
                    flags = new MessageFlags(binaryReader.ReadByte());
                    // If the array ends before this byte, BinaryReader throws
                    // EndOfStreamException, and the catch below turns that into false. A null
                    // array fails the same way when the MemoryStream is created.
                    if (binaryReader.ReadByte() != GetChecksum())
                    {
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        public override byte GetLength(bool a, bool b)
        {
            // The base count is 2, and each true argument adds one. (true, false) gives 3 and
            // (true, true) gives 4.
            byte result = 2;
            if (a)
            {
                result++;
            }
            if (b)
            {
                result++;
            }

            return result;
        }

        public override string ToString()
        {
            return TypeId().ToString("d") + ". " + TypeName() + "\t\tSensos=" + flags.ToString() + "\n";
        }
    }
}
