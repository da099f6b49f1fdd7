/*
 * Sends a StatusFlags value as one byte in a three-byte frame of frame length, Version and the
 * status byte, can append one byte from Checksum.Compute, and reads it back. The two constructors
 * give different starting states, so how a message is constructed changes what it sends if status
 * is never set.
 */
using Crc8Checksum;
namespace Messages.RelativeOff
{
    public class StatusMessage : GCodeCommands.GCodeCommand
    {
        private Telemetry.Flags.StatusFlags status;

        public Telemetry.Flags.StatusFlags GetStatus()
        {
            return status;
        }

        public void SetStatus(Telemetry.Flags.StatusFlags a)
        {
            status = a;
        }

        public override byte Version
        {
            get { return 9; }
        }

        public override string Label
        {
            get { return StringResources.StringTable.GetMessage(81756); }
        }

        /// <summary>
        /// With no arguments, C# picks this constructor over the all-optional one. So new
        /// StatusMessage() starts with all eight flags true, not the all-false defaults of the
        /// other overload.
        /// </summary>
        public StatusMessage()
        {
            status = new Telemetry.Flags.StatusFlags(true, true, true, true, true, true, true, true);
        }

        /// <summary>
        /// This overload is reached only when at least one argument is passed. Any omitted flags
        /// are then false.
        /// </summary>
        public StatusMessage(bool a = false, bool b = false, bool c = false, bool d = false, bool e = false, bool f = false, bool g = false, bool h = false)
        {
            status = new Telemetry.Flags.StatusFlags(a, b, c, d, e, f, g, h);
        }

        public override byte[] ToBytes(bool a)
        {
            // Here 2 + 1 = 3 bytes: length, version and the status byte produced by the explicit
            // cast.
            byte b = ComputeFlags(true, false);
            byte[] c = new byte[b];
            using (System.IO.BinaryWriter d = new System.IO.BinaryWriter(new System.IO.MemoryStream(c, true)))
            {
                d.Write(b);
                d.Write(Version);
                d.Write((byte)status);
                // The appended byte is computed over the three frame bytes, giving four bytes,
                // while the length byte still reads 3.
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
        /// Failures, including a null or short array, come back as false rather than an exception.
        /// Status is overwritten even when the version differs.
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
                    status = new Telemetry.Flags.StatusFlags(c.ReadByte());
                    // The fourth byte, where ToBytes(true) puts its appended byte, is compared
                    // with GetFlags(). A three-byte frame throws on this read and returns false.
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
            return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + this.Label + StringResources.StringTable.GetMessage(79870) + status.ToString() + StringResources.StringTable.GetMessage(21304);
        }
    }
}
