/*
 * Encodes and decodes a fan-setting message with type id 14 that carries one signed 32-bit value.
 * ToBytes writes a length byte, the type id and the four little-endian bytes of the value, and can
 * append a checksum from rrOfL4l9N1gYse6LYv4.Checksum. FromBytes reads that layout back into the
 * value and reports false on a type mismatch, a checksum that differs from GetChecksum, or too few
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SN8SbQPILsf0BuM9ChR;

namespace Int32Messages
{
    public class Int32Message : MessageBase
    {
        private int value;

        public int GetValue()
        {
            return value;
        }

        public void SetValue(int a)
        {
            value = a;
        }

        public override byte TypeId()
        {
            return 14;
        }

        public override string TypeName()
        {
            return "SET FAN";
        }

        /// <summary>
        /// Leaves the value at 0.
        /// </summary>
        public Int32Message()
        {
        }

        public Int32Message(int a)
        {
            value = a;
        }

        public override byte[] ToBytes(bool a)
        {
            // GetLength(true, false) returns 6: one length byte, one type byte and four value
            // bytes. For value 300 the packet is 06 0E 2C 01 00 00, because BinaryWriter writes an
            // int little-endian.
            var b = GetLength(true, false);
            var packet = new byte[b];
            using (var binaryWriter = new BinaryWriter(new MemoryStream(packet, true)))
            {
                binaryWriter.Write(b);
                binaryWriter.Write(TypeId());
                binaryWriter.Write(value);
                if (a)
                {
                    // With a true argument the checksum of those six bytes becomes a seventh byte,
                    // and the length byte still says 6.
                    var packetWithChecksum = new byte[packet.Length + 1];
                    packet.CopyTo(packetWithChecksum, 0);
                    packetWithChecksum[packet.Length] = rrOfL4l9N1gYse6LYv4.Checksum.Compute(packet);
                    packet = packetWithChecksum;
                }
            }

            return packet;
        }

        public override bool FromBytes(byte[] a)
        {
            var result = true;
            try
            {
                using (var binaryReader = new BinaryReader(new MemoryStream(a)))
                {
                    // The length byte is skipped, not validated.
                    binaryReader.ReadByte();
                    if (binaryReader.ReadByte() != TypeId())
                    {
                        result = false;
                    }

                    // The value is overwritten before the checksum is compared, so a false result
                    // can still leave it changed. ReadInt32 consumes four little-endian bytes, and
                    // fewer than four raise EndOfStreamException, which the catch maps to false.
                    value = (int)binaryReader.ReadInt32();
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
            // The base count is 5, plus one for each true argument. (true, false) gives 6.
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
            return TypeId().ToString("d") + ". " + TypeName() + "\t\tFan=" + value.ToString() + "\n";
        }
    }
}
