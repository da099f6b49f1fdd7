/*
 * Serializes up to eight optional ints as a compact frame. After the frame length and Version
 * comes a presence byte built from StatusFlags, with one bit-property per value, and then only the
 * ints that are present, in a fixed order. ToBytes can append one byte from Checksum.Compute.
 * ComputeFlags sizes the buffer from the same presence tests, and FromBytes uses the decoded
 * presence byte to decide which ints to read. Adding or moving a value means changing the
 * constructor, the presence mapping, the write order, the read order, ComputeFlags and ToString
 * together.
 */
using Crc8Checksum;
namespace Messages.Numeric
{
    public class OptionalIntsMessage : GCodeCommands.GCodeCommand
    {
        public System.Nullable<int> FirstValue {
            get { return firstValue; }
            set { firstValue = value; }
        }
        private System.Nullable<int> firstValue;

        public System.Nullable<int> SecondValue {
            get { return secondValue; }
            set { secondValue = value; }
        }
        private System.Nullable<int> secondValue;

        public System.Nullable<int> ThirdValue {
            get { return thirdValue; }
            set { thirdValue = value; }
        }
        private System.Nullable<int> thirdValue;

        public System.Nullable<int> FourthValue {
            get { return fourthValue; }
            set { fourthValue = value; }
        }
        private System.Nullable<int> fourthValue;

        public System.Nullable<int> FifthValue {
            get { return fifthValue; }
            set { fifthValue = value; }
        }
        private System.Nullable<int> fifthValue;

        public System.Nullable<int> SixthValue {
            get { return sixthValue; }
            set { sixthValue = value; }
        }
        private System.Nullable<int> sixthValue;

        public System.Nullable<int> SeventhValue {
            get { return seventhValue; }
            set { seventhValue = value; }
        }
        private System.Nullable<int> seventhValue;

        /// <summary>
        /// Eighth optional value. On the wire it is mapped to the IsPriority bit and written last.
        /// </summary>
        public System.Nullable<int> Tmp4 {
            get { return tmp4; }
            set { tmp4 = value; }
        }
        private System.Nullable<int> tmp4;

        public override byte Version
        {
            get { return 4; }
        }

        public override string Label
        {
            get { return StringResources.StringTable.GetMessage(81604); }
        }

        public OptionalIntsMessage()
        {
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor instead of this one.
        /// Omitted arguments leave their values null, so those values are not written.
        /// </summary>
        public OptionalIntsMessage(System.Nullable<int> a = default(System.Nullable<int>), System.Nullable<int> b = default(System.Nullable<int>), System.Nullable<int> c = default(System.Nullable<int>), System.Nullable<int> d = default(System.Nullable<int>), System.Nullable<int> e = default(System.Nullable<int>), System.Nullable<int> f = default(System.Nullable<int>), System.Nullable<int> g = default(System.Nullable<int>), System.Nullable<int> h = default(System.Nullable<int>))
        {
            firstValue = a;
            secondValue = b;
            thirdValue = c;
            fourthValue = d;
            fifthValue = e;
            sixthValue = f;
            seventhValue = g;
            tmp4 = h;
        }

        public override byte[] ToBytes(bool a)
        {
            // The size depends on which values are present. For example, with only FirstValue and
            // ThirdValue set it is 2 + 1 + 4 + 4 = 11 bytes. With all eight set it is 35, which
            // still fits in the single length byte.
            byte b = ComputeFlags(true, false);
            byte[] c = new byte[b];
            using (System.IO.BinaryWriter d = new System.IO.BinaryWriter(new System.IO.MemoryStream(c, true)))
            {
                d.Write(b);
                d.Write(Version);
                // Each property records whether one value is present; for example, IsEnabled
                // stands for FirstValue and IsPriority for Tmp4. The reader relies on this pairing
                // to know which ints follow.
                Telemetry.Flags.StatusFlags e = default(Telemetry.Flags.StatusFlags);
                e.IsEnabled = firstValue.HasValue;
                e.IsVisible = secondValue.HasValue;
                e.IsLocked = thirdValue.HasValue;
                e.IsCharging = fourthValue.HasValue;
                e.IsStale = fifthValue.HasValue;
                e.IsSilent = sixthValue.HasValue;
                e.IsInverted = seventhValue.HasValue;
                e.IsPriority = tmp4.HasValue;
                d.Write((byte)e);
                // The ints are written in the same order as the presence properties above.
                // FromBytes reads them back in that order, and BinaryWriter writes each one as
                // four little-endian bytes.
                if (firstValue.HasValue)
                {
                    d.Write(firstValue.Value);
                }
                if (secondValue.HasValue)
                {
                    d.Write(secondValue.Value);
                }
                if (thirdValue.HasValue)
                {
                    d.Write(thirdValue.Value);
                }
                if (fourthValue.HasValue)
                {
                    d.Write(fourthValue.Value);
                }
                if (fifthValue.HasValue)
                {
                    d.Write(fifthValue.Value);
                }
                if (sixthValue.HasValue)
                {
                    d.Write(sixthValue.Value);
                }
                if (seventhValue.HasValue)
                {
                    d.Write(seventhValue.Value);
                }
                if (tmp4.HasValue)
                {
                    d.Write(tmp4.Value);
                }
            }
            // The appended byte covers the whole frame. For the two-value example it makes a
            // 12-byte result whose length byte still says 11.
            if (a)
            {
                byte[] f = new byte[c.Length + 1];
                c.CopyTo(f, 0);
                f[c.Length] = Checksum.Compute(c);
                c = f;
            }
            return c;
        }

        /// <summary>
        /// Any exception, such as a null array or a presence bit promising an int that the array
        /// lacks, makes the result false. Values whose presence bit is clear keep their previous
        /// contents and are not reset to null. Values read before a failure stay assigned.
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
                    // The presence byte alone decides how many four-byte ints are consumed. For
                    // example, with the IsEnabled and IsLocked bits set, exactly eight bytes are
                    // read, into FirstValue and ThirdValue.
                    Telemetry.Flags.StatusFlags d = new Telemetry.Flags.StatusFlags(c.ReadByte());
                    if (d.IsEnabled)
                    {
                        firstValue = c.ReadInt32();
                    }
                    if (d.IsVisible)
                    {
                        secondValue = c.ReadInt32();
                    }
                    if (d.IsLocked)
                    {
                        thirdValue = c.ReadInt32();
                    }
                    if (d.IsCharging)
                    {
                        fourthValue = c.ReadInt32();
                    }
                    if (d.IsStale)
                    {
                        fifthValue = c.ReadInt32();
                    }
                    if (d.IsSilent)
                    {
                        sixthValue = c.ReadInt32();
                    }
                    if (d.IsInverted)
                    {
                        seventhValue = c.ReadInt32();
                    }
                    if (d.IsPriority)
                    {
                        tmp4 = c.ReadInt32();
                    }
                    // The byte right after the last present int is compared with GetFlags(). In a
                    // ToBytes(true) frame that position holds the appended byte.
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

        /// <summary>
        /// Here the base 2 plus 1 covers the length, version and presence bytes, and each present
        /// value adds 4. These checks must match the HasValue tests that ToBytes writes by.
        /// </summary>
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
            if (firstValue.HasValue)
            {
                c += 4;
            }
            if (secondValue.HasValue)
            {
                c += 4;
            }
            if (thirdValue.HasValue)
            {
                c += 4;
            }
            if (fourthValue.HasValue)
            {
                c += 4;
            }
            if (fifthValue.HasValue)
            {
                c += 4;
            }
            if (sixthValue.HasValue)
            {
                c += 4;
            }
            if (seventhValue.HasValue)
            {
                c += 4;
            }
            if (tmp4.HasValue)
            {
                c += 4;
            }
            return c;
        }

        public override string ToString()
        {
            // Only present values are listed, each with its own label prefix from the string
            // table, in wire order. They are joined with the same table string that follows the
            // version.
            System.Collections.Generic.List<string> a = new System.Collections.Generic.List<string>();
            if (firstValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81432) + firstValue.Value.ToString());
            }
            if (secondValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81440) + secondValue.Value.ToString());
            }
            if (thirdValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81448) + thirdValue.Value.ToString());
            }
            if (fourthValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81456) + fourthValue.Value.ToString());
            }
            if (fifthValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81464) + fifthValue.Value.ToString());
            }
            if (sixthValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81478) + sixthValue.Value.ToString());
            }
            if (seventhValue.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81492) + seventhValue.Value.ToString());
            }
            if (tmp4.HasValue)
            {
                a.Add(StringResources.StringTable.GetMessage(81502) + tmp4.Value.ToString());
            }
            return Version.ToString(StringResources.StringTable.GetMessage(69204)) + StringResources.StringTable.GetMessage(14766) + this.Label + StringResources.StringTable.GetMessage(79870) + string.Join(StringResources.StringTable.GetMessage(14766), a) + StringResources.StringTable.GetMessage(21304);
        }
    }
}
