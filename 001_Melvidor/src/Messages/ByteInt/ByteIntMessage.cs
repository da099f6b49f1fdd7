/*
 * Packs a byte and an int into a seven-byte frame of frame length, Version, the byte and the int,
 * can append one byte from Checksum.Compute, and reads such frames back. The buffer size comes
 * from ComputeFlags, whose base of 6 already counts the header and the int. Any field added to the
 * write order must also be added to the read order and to that size.
 */
using Crc8Checksum;
namespace Messages.ByteInt
{
    public class ByteIntMessage : GCodeCommands.GCodeCommand
    {
        private byte byteValue;
        private int intValue;

        public byte GetByteValue()
        {
            return byteValue;
        }

        public void SetByteValue(byte a)
        {
            byteValue = a;
        }

        public int GetIntValue()
        {
            return intValue;
        }

        public void SetIntValue(int a)
        {
            intValue = a;
        }
        
        public override byte Version
        {
            get { return 8; }
        }

        public override string Label
        {
            get { return StringResources.StringTable.GetMessage(81708); }
        }

        public ByteIntMessage()
        {
        }

        public ByteIntMessage(byte a, int b)
        {
            byteValue = a;
            intValue = b;
        }

        public override byte[] ToBytes(bool a)
        {
            // Here 6 + 1 = 7, which is length 1, version 1, byte 1 and int 4. BinaryWriter writes
            // the int as four little-endian bytes, so the frame fills the fixed array exactly.
            byte b = ComputeFlags(true, false);
            byte[] c = new byte[b];
            using (System.IO.BinaryWriter d = new System.IO.BinaryWriter(new System.IO.MemoryStream(c, true)))
            {
                d.Write(b);
                d.Write(Version);
                d.Write(GetByteValue());
                d.Write(GetIntValue());
                // The appended byte covers the seven frame bytes, giving an eight-byte result
                // whose length byte still says 7.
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
        /// Any exception, including a null array or a frame cut short inside the int, yields false
        /// instead of escaping. Both fields may be changed even when the method returns false.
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
                    byteValue = c.ReadByte();
                    // ReadInt32 reads four little-endian bytes, which matches what the writer
                    // produced.
                    intValue = c.ReadInt32();
                    // This reads the eighth byte, the position of the appended byte in a
                    // ToBytes(true) frame, and compares it with GetFlags().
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
            byte c = 6;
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
            return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + this.Label + StringResources.StringTable.GetMessage(79870) + byteValue.ToString() + StringResources.StringTable.GetMessage(58444) + intValue.ToString() + StringResources.StringTable.GetMessage(21304);
        }
    }
}
