/*
 * Packs one byte value into a three-byte frame of frame length, Version and the value, can append
 * one byte from Checksum.Compute, and reads such frames back. ToBytes sizes its buffer from
 * ComputeFlags, so what ComputeFlags counts and what ToBytes writes must stay equal. FromBytes
 * reads the same fields in the same order.
 */
using Crc8Checksum;
namespace Messages.Byte
{
    public class ByteMessage : GCodeCommands.GCodeCommand
    {
        private byte value;

        public byte GetValue()
        {
            return value;
        }

        public void SetValue(byte a)
        {
            value = a;
        }
        
        public override byte Version
        {
            get { return 7; }
        }

        public override string Label
        {
            get { return StringResources.StringTable.GetMessage(81676); }
        }

        public ByteMessage()
        {
        }

        public ByteMessage(byte a)
        {
            value = a;
        }

        public override byte[] ToBytes(bool a)
        {
            // ComputeFlags(true, false) gives 2 + 1 = 3, exactly the length, version and value
            // bytes. The MemoryStream wraps this fixed array and cannot grow, so writing a fourth
            // byte here would throw.
            byte b = ComputeFlags(true, false);
            byte[] c = new byte[b];
            using (System.IO.BinaryWriter d = new System.IO.BinaryWriter(new System.IO.MemoryStream(c, true)))
            {
                d.Write(b);
                d.Write(Version);
                d.Write(GetValue());
                // The extra byte is computed over the three frame bytes only, and the leading
                // length byte still reads 3, so the result is four bytes.
                if (a)
                {
                    byte[] e = new byte[c.Length + 1];
                    c.CopyTo(e, 0);
                    e[c.Length] = Checksum.Compute(c);
                    c = e;
                }
            }
            return c;
        }

        /// <summary>
        /// Any exception, such as a null or too-short array, is caught and turned into false. The
        /// value field is overwritten even when the version check has already failed.
        /// </summary>
        public override bool FromBytes(byte[] a)
        {
            bool b = true;
            try
            {
                using (System.IO.BinaryReader c = new System.IO.BinaryReader(new System.IO.MemoryStream(a, false)))
                {
                    c.ReadByte();
                    if (c.ReadByte() != Version)
                    {
                        b = false;
                    }
                    value = c.ReadByte();
                    // In a ToBytes(true) frame this fourth byte is the appended computed byte, and
                    // it is compared with GetFlags(). A three-byte array throws on this read and
                    // so yields false.
                    if (c.ReadByte() != GetFlags())
                    {
                        b = false;
                    }
                }
            }
            catch (System.Exception)
            {
                b = false;
            }
            return b;
        }

        public override byte ComputeFlags(bool a, bool b)
        {
            byte c = 2;
            if (a)
            {
                c += 1;
            }
            if (b)
            {
                c += 1;
            }
            return c;
        }

        public override string ToString()
        {
            return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + this.Label + StringResources.StringTable.GetMessage(79870) + value.ToString() + StringResources.StringTable.GetMessage(21304);
        }
    }
}
