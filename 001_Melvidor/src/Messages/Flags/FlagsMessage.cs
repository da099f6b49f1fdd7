/*
 * Carries one StatusFlags value as a single byte inside a three-byte frame of frame length,
 * Version and the flags byte. ToBytes can append one byte from Checksum.Compute, and FromBytes
 * rebuilds the flags from that byte. The byte conversions of StatusFlags, the explicit cast and
 * the byte constructor, are the only link between the field and the wire.
 */
using Crc8Checksum;
namespace Messages.Flags
{
    public class FlagsMessage : GCodeCommands.GCodeCommand
    {
        /// <summary>
        /// Public field, so callers can replace it directly. The parameterless constructor leaves
        /// it at its type's default.
        /// </summary>
        public Telemetry.Flags.StatusFlags Flags;

        public override byte Version
        {
            get { return 5; }
        }

        public override string Label
        {
            get { return StringResources.StringTable.GetMessage(81628); }
        }

        public FlagsMessage()
        {
        }

        /// <summary>
        /// Callers must pass at least one argument to reach this overload. A call with no arguments
        /// binds to the parameterless constructor, which does not set Flags.
        /// </summary>
        public FlagsMessage(bool a = false, bool b = false, bool c = false, bool d = false, bool e = false, bool f = false, bool g = false, bool h = false)
        {
            Flags = new Telemetry.Flags.StatusFlags(a, b, c, d, e, f, g, h);
        }

        public override byte[] ToBytes(bool a)
        {
            // Here 2 + 1 = 3 bytes: length, version and the flags cast to a byte.
            byte b = ComputeFlags(true, false);
            byte[] c = new byte[b];
            using (System.IO.BinaryWriter d = new System.IO.BinaryWriter(new System.IO.MemoryStream(c, true)))
            {
                d.Write(b);
                d.Write(Version);
                d.Write((byte)Flags);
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
        /// Errors such as a null or short array are caught and reported as false. Flags is replaced
        /// even when the version check fails.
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
                    Flags = new Telemetry.Flags.StatusFlags(c.ReadByte());
                    // The byte after the flags, which is the appended byte when ToBytes(true)
                    // built the frame, is compared with GetFlags().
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
            return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + this.Label + StringResources.StringTable.GetMessage(79870) + Flags.ToString() + StringResources.StringTable.GetMessage(21304);
        }
    }
}
