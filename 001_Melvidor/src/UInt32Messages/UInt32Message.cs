/*
 * Encodes and decodes a temperature-setting message with type id 12 that carries one unsigned
 * 32-bit value. ToBytes writes a length byte, the type id and the four little-endian bytes of the
 * value, and can append a checksum from rrOfL4l9N1gYse6LYv4.Checksum. FromBytes reads the same
 * layout back and returns false on a wrong type id, a checksum that differs from GetChecksum, or
 * too few bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SN8SbQPILsf0BuM9ChR;

namespace UInt32Messages
{
    public class UInt32Message : MessageBase
    {
        private uint value;

        public uint GetValue()
        {
            return value;
        }

        public void SetValue(uint a)
        {
            value = a;
        }

        public override byte TypeId()
        {
            return 12;
        }

        public override string TypeName()
        {
            return "SET TEMPERATURES";
        }

        /// <summary>
        /// Leaves the value at 0.
        /// </summary>
        public UInt32Message()
        {
        }

        public UInt32Message(uint a)
        {
            value = a;
        }

        public override byte[] ToBytes(bool a)
        {
            // GetLength(true, false) yields 6. Value 1 is encoded as 06 0C 01 00 00 00, and
            // uint.MaxValue fills the last four bytes with FF.
            var length = GetLength(true, false);
            var bytes = new byte[length];
            using (var binaryWriter = new BinaryWriter(new MemoryStream(bytes, true)))
            {
                binaryWriter.Write(length);
                binaryWriter.Write(TypeId());
                binaryWriter.Write(value);
                if (a)
                {
                    // The optional checksum covers the six bytes already written and is added as a
                    // seventh. The length byte keeps the value 6.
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
                    // The length byte is read past without being compared.
                    binaryReader.ReadByte();
                    if (binaryReader.ReadByte() != TypeId())
                    {
                        result = false;
                    }

                    // The value is stored before the checksum test, so a rejected array can still
                    // change it. Short input raises EndOfStreamException, which becomes false.
                    value = (uint)binaryReader.ReadUInt32();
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
            // The base count is 5, and each true argument adds one.
            byte result = 5;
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
            return TypeId().ToString("d") + ". " + TypeName() + "\t\tTemps=" + value.ToString() + "\n";
        }
    }
}
