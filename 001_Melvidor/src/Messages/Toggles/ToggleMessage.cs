/*
 * Sends a StatusFlags value of toggles as one byte inside a three-byte frame of frame length,
 * Version and the toggles byte, can append one byte from Checksum.Compute, and decodes it back.
 * The getter and setter pass the value straight through. The frame size comes from ComputeFlags
 * and must match the three writes in ToBytes.
 */
using Crc8Checksum;
namespace Messages.Toggles
{
    public class ToggleMessage : GCodeCommands.GCodeCommand
    {
        private Telemetry.Flags.StatusFlags toggles;

        public Telemetry.Flags.StatusFlags GetToggles()
        {
            return toggles;
        }

        public void SetToggles(Telemetry.Flags.StatusFlags a)
        {
            toggles = a;
        }
        
        public override byte Version
        {
            get { return 6; }
        }

        public override string Label
        {
            get { return StringResources.StringTable.GetMessage(81654); }
        }

        /// <summary>
        /// A call with no arguments binds here instead of to the all-optional overload, so toggles
        /// keeps its field default. It does not go through the eight-flag constructor.
        /// </summary>
        public ToggleMessage()
        {
        }

        /// <summary>
        /// Only reached when at least one argument is given. Omitted flags are false.
        /// </summary>
        public ToggleMessage(bool a = false, bool b = false, bool c = false, bool d = false, bool e = false, bool f = false, bool g = false, bool h = false)
        {
            toggles = new Telemetry.Flags.StatusFlags(a, b, c, d, e, f, g, h);
        }

        public override byte[] ToBytes(bool a)
        {
            // Here 2 + 1 = 3, which is exactly the length, version and toggles bytes. The
            // fixed-size MemoryStream would throw on any extra write.
            byte b = ComputeFlags(true, false);
            byte[] c = new byte[b];
            using (System.IO.BinaryWriter d = new System.IO.BinaryWriter(new System.IO.MemoryStream(c, true)))
            {
                d.Write(b);
                d.Write(Version);
                d.Write((byte)toggles);
                // Appending makes a four-byte result whose first byte still reports 3.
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
        /// A null or short array, or any other exception, produces false. The toggles field is
        /// replaced even when the version check fails.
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
                    toggles = new Telemetry.Flags.StatusFlags(c.ReadByte());
                    // The next byte, which holds the appended byte when ToBytes(true) built the
                    // frame, is compared with GetFlags().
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
            return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + this.Label + StringResources.StringTable.GetMessage(79870) + toggles.ToString() + StringResources.StringTable.GetMessage(21304);
        }
    }
}
