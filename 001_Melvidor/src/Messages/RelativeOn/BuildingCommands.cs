using Crc8Checksum;
namespace Messages.RelativeOn
{
    using System.IO;
    using GCodeCommands;
    using Telemetry.Flags;

    /// <summary>
    /// Record type 0x0a whose single payload byte is a StatusFlags value, written with a cast to
    /// byte and read back through the StatusFlags byte constructor.
    /// </summary>
    public class FlagsMessage : GCodeCommand
    {
        #region fields and properties

        /// <summary>
        /// Serialized as one byte, so StatusFlags must keep round-tripping through its byte form
        /// for ToBytes and FromBytes to agree.
        /// </summary>
        private StatusFlags flags;

        public StatusFlags GetFlags3()
        {
            return this.flags;
        }

        public void SetFlags(StatusFlags value)
        {
            this.flags = value;
        }

        /// <summary>
        /// Gets the id of building command - <b>0x0a</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // The type code written as the second byte of every record and checked by
                // FromBytes. Changing it breaks reading of records written earlier.
                return 10;
            }
        }

        /// <summary>
        /// Gets the name of building command.
        /// </summary>
        /// <value>Name of building command.</value>
        public override string Label
        {
            get
            {
                return StringResources.StringTable.GetMessage(81804);
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsMessage"/> class with all flags set.
        /// </summary>
        public FlagsMessage()
            : base()
        {
            // The parameterless constructor sets all eight flags. The other constructor's defaults
            // clear them all, so `new FlagsMessage()` and a call with every argument omitted give
            // opposite values.
            this.flags = new StatusFlags(true, true, true, true, true, true, true, true);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FlagsMessage"/> class with given flags.
        /// </summary>
        public FlagsMessage(bool flag1 = false, bool flag2 = false, bool flag3 = false, bool flag4 = false, bool flag5 = false, bool flag6 = false, bool flag7 = false, bool flag8 = false)
            : base()
        {
            // The argument order is the order passed to StatusFlags, so reordering parameters
            // silently changes which flag each caller sets.
            this.flags = new StatusFlags(flag1, flag2, flag3, flag4, flag5, flag6, flag7, flag8);
        }

        #endregion

        #region methods

        /// <summary>
        /// Serializes this instance of building command to byte array.
        /// </summary>
        /// <param name="checksum">
        /// If sets to <c>true</c> adds checksum to building command. If <c>false</c> skips (e.g. batch commands)
        /// </param>
        /// <returns>
        /// Array of bytes ready to write.
        /// </returns>
        public override byte[] ToBytes(bool checksum)
        {
            // get stream of size
            byte _size = this.ComputeFlags(true, false);

            // ... create byte array of size
            byte[] _bytes = new byte[_size];

            // The writer fills a fixed array of exactly `_size` bytes, so the size from
            // ComputeFlags must equal the bytes written. Here that is 1 size byte, 1 type byte and
            // 1 flags byte, which is 3; one more write would throw because the MemoryStream cannot
            // grow.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write((byte)this.flags);

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is one byte longer than the size byte says. For
                    // this record the size byte is 3 and the array length is 4, and the checksum
                    // covers all 3 preceding bytes.
                    _bytes = _newBytes;
                }
            }

            // Without checksum the 3-byte array is returned as is, so callers must know from
            // context whether a trailing checksum is present.
            return _bytes;
        }

        /// <summary>
        /// Sets the byte array to given instance of building command. Parameters are set from byte array if bytes are valid.
        /// </summary>
        /// <param name="bytes">
        /// The bytes to set.
        /// </param>
        /// <returns>
        /// <c>true</c> if bytes are valid and sets proper parameteres; <c>false</c> if bytes are invalid.
        /// </returns>
        public override bool FromBytes(byte[] bytes)
        {
            bool valid = true;
            try
            {
                // A null array makes the MemoryStream constructor throw inside the try, so null
                // input yields false instead of an exception.
                using (BinaryReader br = new BinaryReader(new MemoryStream(bytes, false)))
                {
                    // The length byte is skipped, not checked, so a record with a wrong length
                    // byte still passes if the rest matches.
                    br.ReadByte();

                    // A type mismatch only marks the result invalid. Reading continues and the
                    // fields below are still overwritten.
                    if (br.ReadByte() != this.Version) { valid = false; }

                    // The flags are replaced before the trailing byte is checked, so this instance
                    // changes even when the method returns false.
                    this.flags = new StatusFlags(br.ReadByte());

                    // The byte after the payload is compared with GetFlags(). Input that ends
                    // before it makes ReadByte throw, which gives false. Bytes after it are
                    // ignored.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Catches every failure, including too-short input, so callers only see the
                // boolean and never the cause.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Gets the minimum size of byte array of this instance of building command.
        /// </summary>
        /// <param name="hasSystemSchema">If set to <c>true</c> assumes that system schema is used.</param>
        /// <param name="hasAdaptorSchema">
        /// If set to <c>true</c> assumes that adapter schema is used - adds dummy scheme to size.
        /// </param>
        /// <returns>
        /// Size of building command.
        /// </returns>
        public override byte ComputeFlags(bool hasSystemSchema, bool hasAdaptorSchema)
        {
            // size counter
            byte _size = 0x02;

            // ...if checksum needed..
            if (hasSystemSchema)
            {
                // ...add checksum size
                _size++;
            }

            // ..if additional schema set
            if (hasAdaptorSchema)
            {
                // ...add Dummy scheme size
                _size++;
            }

            // 2 base bytes plus one per flag. ToBytes passes (true, false), giving 3, which
            // matches the three bytes it writes.
            return _size;
        }

        /// <summary>
        /// Represents this instance of building command as string.
        /// </summary>
        /// <returns>
        /// Id, name and setting of command.
        /// </returns>
        public override string ToString()
        {
            // The type code is formatted with a format string from the string table, so the text
            // form depends on that table entry as well as the value.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(79870) +
                this.flags.ToString() +
                StringResources.StringTable.GetMessage(21304);
        }

        #endregion
    }
}

namespace Messages.Filament
{
    using System.Collections.Generic;
    using System.IO;
    using GCodeCommands;

    /// <summary>
    /// Record type 0x0b whose payload is the one-byte progress value. The per-filament usage
    /// dictionary is not part of the byte form.
    /// </summary>
    public class FilamentUsageMessage : GCodeCommand
    {
        #region fields and properties

        private byte progress;

        /// <summary>
        /// Both constructors start this as an empty dictionary, but the setter accepts any
        /// reference, including null.
        /// </summary>
        private Dictionary<Melvidor.ZCode.Implementation.Calculators.FilamentType, double> usageByFilament;

        public byte Progress
        {
            get { return this.progress; }
            set { this.progress = value; }
        }

        /// <summary>
        /// Gets the id of building command - <b>0x0b</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code checked as the second byte by FromBytes. It must stay distinct from
                // the other record types.
                return 11;
            }
        }

        /// <summary>
        /// Gets the name of building command.
        /// </summary>
        /// <value>Name of the building command.</value>
        public override string Label
        {
            get
            {
                return StringResources.StringTable.GetMessage(81852);
            }
        }

        public Dictionary<Melvidor.ZCode.Implementation.Calculators.FilamentType, double> GetUsageByFilament()
        {
            return this.usageByFilament;
        }

        public void SetUsageByFilament(Dictionary<Melvidor.ZCode.Implementation.Calculators.FilamentType, double> value)
        {
            this.usageByFilament = value;
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FilamentUsageMessage" /> class with dummy parameters.
        /// </summary>
        public FilamentUsageMessage()
            : base()
        {
            // Starts with an empty map so GetUsageByFilament returns a dictionary rather than null
            // on a new instance.
            this.SetUsageByFilament(new Dictionary<Melvidor.ZCode.Implementation.Calculators.FilamentType, double>());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilamentUsageMessage"/> class with the given parameters.
        /// </summary>
        /// <param name="progress">
        /// Progress value.
        /// </param>
        public FilamentUsageMessage(byte progress)
            : base()
        {
            this.progress = progress;
            // Starts with an empty map here as well, so both constructors leave usage in the same
            // state.
            this.SetUsageByFilament(new Dictionary<Melvidor.ZCode.Implementation.Calculators.FilamentType, double>());
        }

        #endregion

        #region methods

        /// <summary>
        /// Serializes this instance of building command to byte array.
        /// </summary>
        /// <param name="checksum">
        /// If sets to <c>true</c> adds checksum to building command. If <c>false</c> skips (e.g. batch commands)
        /// </param>
        /// <returns>
        /// Array of bytes ready to write.
        /// </returns>
        public override byte[] ToBytes(bool checksum)
        {
            // get stream of size
            byte _size = this.ComputeFlags(true, false);

            // ... create byte array of size
            byte[] _bytes = new byte[_size];

            // The fixed array has 3 bytes: size, type and progress. Progress is a byte, so it
            // always fits in one slot and the full 0 to 255 range is stored.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write(this.progress);

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the array grows to 4 bytes while the size byte stays 3.
                    _bytes = _newBytes;
                }
            }

            // Usage per filament never reaches the output, so it is lost on a ToBytes and
            // FromBytes round trip.
            return _bytes;
        }

        /// <summary>
        /// Sets the byte array to given instance of building command. Parameters are set from byte array if bytes are valid.
        /// </summary>
        /// <param name="bytes">
        /// The bytes to set.
        /// </param>
        /// <returns>
        /// <c>true</c> if bytes are valid and sets proper parameteres; <c>false</c> if bytes are invalid.
        /// </returns>
        public override bool FromBytes(byte[] bytes)
        {
            // flag for return
            bool valid = true;
            // Null or short input ends up in the catch below and returns false instead of
            // throwing.
            try
            {
                // stream bytes (no schema)
                using (BinaryReader _br = new BinaryReader(new MemoryStream(bytes, false)))
                {
                    // skip 1st byte
                    _br.ReadByte();

                    // if 2nd byte is different than ID flag that bytes are invalid
                    if (_br.ReadByte() != this.Version) { valid = false; }

                    // next byte is the setting
                    this.progress = _br.ReadByte();

                    // next byte is checksum - check if its valid if not flag that bytes are invalid
                    if (_br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // if general fail (not enough bytes) flag as invalid
                valid = false;
            }
            // After a false result progress may already hold the byte read from the rejected
            // input.
            return valid;
        }

        /// <summary>
        /// Gets the minimum size of byte array of this instance of building command.
        /// </summary>
        /// <param name="hasSystemSchema">If set to <c>true</c> assumes that system schema is used.</param>
        /// <param name="hasAdaptorSchema">
        /// If set to <c>true</c> assumes that adapter schema is used - adds dummy scheme to size.
        /// </param>
        /// <returns>
        /// Size of building command.
        /// </returns>
        public override byte ComputeFlags(bool hasSystemSchema, bool hasAdaptorSchema)
        {
            // size counter
            byte _size = 0x02;

            // ...if checksum needed..
            if (hasSystemSchema)
            {
                // ...add checksum size
                _size++;
            }

            // ..if additional schema set
            if (hasAdaptorSchema)
            {
                // ...add Dummy scheme size
                _size++;
            }

            // Gives 3 for ToBytes' (true, false) call, which is exactly 1+1+1 written bytes.
            return _size;
        }

        /// <summary>
        /// Represents this instance of building command as string.
        /// </summary>
        /// <returns>
        /// Id, name and setting of command.
        /// </returns>
        public override string ToString()
        {
            // Shows progress as a plain number with no scaling, unlike the height in SizeMessage.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(21290) +
                this.progress.ToString() +
                StringResources.StringTable.GetMessage(81884);
        }
        #endregion
    }
}

namespace Messages.Sequence
{
    using System.IO;
    using GCodeCommands;

    /// <summary>
    /// Record type 0x0c carrying an unsigned 32-bit sequence number.
    /// </summary>
    public class SequenceMessage : GCodeCommand
    {
        #region fields and properties

        private uint sequence;

        public uint GetSequence()
        {
            return this.sequence;
        }

        public void SetSequence(uint value)
        {
            this.sequence = value;
        }

        /// <summary>
        /// Gets the id of building command - <b>0x0c</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code checked by FromBytes against the second byte.
                return 12;
            }
        }

        /// <summary>
        /// Gets the name of building command.
        /// </summary>
        /// <value>Name of the building command.</value>
        public override string Label
        {
            get
            {
                return StringResources.StringTable.GetMessage(81892);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SequenceMessage"/> class with dummy parameters.
        /// </summary>
        public SequenceMessage()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SequenceMessage"/> class with the given parameters.
        /// </summary>
        /// <param name="sequence">
        /// Sequence value.
        /// </param>
        public SequenceMessage(uint sequence)
            : base()
        {
            // The full uint range round-trips because the field is written and read as four bytes.
            this.sequence = sequence;
        }

        #region methods

        /// <summary>
        /// Serializes this instance of building command to byte array.
        /// </summary>
        /// <param name="checksum">
        /// If sets to <c>true</c> adds checksum to building command. If <c>false</c> skips (e.g. batch commands)
        /// </param>
        /// <returns>
        /// Array of bytes ready to write.
        /// </returns>
        public override byte[] ToBytes(bool checksum)
        {
            // get stream of size
            byte _size = this.ComputeFlags(true, false);

            // ... create byte array of size
            byte[] _bytes = new byte[_size];

            // Fills 6 bytes: size, type, then the uint as four bytes in BinaryWriter's
            // little-endian order. Readers on the other side must use the same byte order.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write(this.sequence);

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is 7 bytes and the size byte still reads 6.
                    _bytes = _newBytes;
                }
            }

            return _bytes;
        }

        /// <summary>
        /// Sets the byte array to given instance of building command. Parameters are set from byte array if bytes are valid.
        /// </summary>
        /// <param name="bytes">
        /// The bytes to set.
        /// </param>
        /// <returns>
        /// <c>true</c> if bytes are valid and sets proper parameteres; <c>false</c> if bytes are invalid.
        /// </returns>
        public override bool FromBytes(byte[] bytes)
        {
            bool valid = true;
            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(bytes, false)))
                {
                    // Length byte skipped without checking, as in the other record types.
                    br.ReadByte();

                    if (br.ReadByte() != this.Version) { valid = false; }

                    // Consumes four bytes. Input shorter than 7 bytes throws here or at the next
                    // read and returns false.
                    this.sequence = br.ReadUInt32();

                    // Compared with GetFlags(). The sequence has already been overwritten by this
                    // point whatever the outcome.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Catches every failure, so callers see only false and never the reason.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Gets the minimum size of byte array of this instance of building command.
        /// </summary>
        /// <param name="hasSystemSchema">If set to <c>true</c> assumes that system schema is used.</param>
        /// <param name="hasAdaptorSchema">
        /// If set to <c>true</c> assumes that adapter schema is used - adds dummy scheme to size.
        /// </param>
        /// <returns>
        /// Size of building command.
        /// </returns>
        public override byte ComputeFlags(bool hasSystemSchema, bool hasAdaptorSchema)
        {
            // size counter
            byte _size = 0x05;

            // ...if checksum needed..
            if (hasSystemSchema)
            {
                // ...add checksum size
                _size++;
            }

            // ..if additional schema set
            if (hasAdaptorSchema)
            {
                // ...add Dummy scheme size
                _size++;
            }

            // 5 base bytes (type plus four payload bytes, counted with the size byte) plus 1, so 6
            // for ToBytes.
            return _size;
        }

        /// <summary>
        /// Represents this instance of building command as string.
        /// </summary>
        /// <returns>
        /// Id, name and setting of command.
        /// </returns>
        public override string ToString()
        {
            // Shows the sequence as an unsigned decimal with no scaling.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(21290) +
                this.sequence.ToString() +
                StringResources.StringTable.GetMessage(81906);
        }
        #endregion
    }
}

namespace Messages.Count
{
    using System.IO;
    using GCodeCommands;

    /// <summary>
    /// Record type 0x0e carrying a signed 32-bit count. Negative values round-trip unchanged.
    /// </summary>
    public class CountMessage : GCodeCommand
    {
        #region fields and properties

        private int count;

        public int GetCount()
        {
            return this.count;
        }

        public void SetCount(int value)
        {
            this.count = value;
        }

        /// <summary>
        /// Gets the id of building command - <b>0x0e</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code 14, checked as the second byte by FromBytes.
                return 14;
            }
        }

        /// <summary>
        /// Gets the name of building command.
        /// </summary>
        /// <value>Name of building command.</value>
        public override string Label
        {
            get
            {
                return StringResources.StringTable.GetMessage(81950);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CountMessage"/> class with dummy parameters.
        /// </summary>
        public CountMessage()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountMessage"/> class with the given parameters.
        /// </summary>
        /// <param name="count">
        /// Count value.
        /// </param>
        public CountMessage(int count)
            : base()
        {
            // Stored without range checks. The full int range, including negatives, serializes.
            this.count = count;
        }

        #region methods

        /// <summary>
        /// Serializes this instance of building command to byte array.
        /// </summary>
        /// <param name="checksum">
        /// If sets to <c>true</c> adds checksum to building command. If <c>false</c> skips (e.g. batch commands)
        /// </param>
        /// <returns>
        /// Array of bytes ready to write.
        /// </returns>
        public override byte[] ToBytes(bool checksum)
        {
            // get stream of size
            byte _size = this.ComputeFlags(true, false);

            // ... create byte array of size
            byte[] _bytes = new byte[_size];

            // Writes 6 bytes: size, type and the int as four little-endian bytes.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write(this.count);

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is 7 bytes and the size byte still reads 6.
                    _bytes = _newBytes;
                }
            }

            return _bytes;
        }

        /// <summary>
        /// Sets the byte array to given instance of building command. Parameters are set from byte array if bytes are valid.
        /// </summary>
        /// <param name="bytes">
        /// The bytes to set.
        /// </param>
        /// <returns>
        /// <c>true</c> if bytes are valid and sets proper parameteres; <c>false</c> if bytes are invalid.
        /// </returns>
        public override bool FromBytes(byte[] bytes)
        {
            bool valid = true;
            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(bytes, false)))
                {
                    br.ReadByte();

                    if (br.ReadByte() != this.Version) { valid = false; }

                    // Reads four bytes as a signed int, matching the write above, so negatives
                    // come back unchanged.
                    this.count = br.ReadInt32();

                    // The trailing byte must equal GetFlags(). A mismatch returns false but leaves
                    // the new count in place.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Short or null input lands here as false.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Gets the minimum size of byte array of this instance of building command.
        /// </summary>
        /// <param name="hasSystemSchema">If set to <c>true</c> assumes that system schema is used.</param>
        /// <param name="hasAdaptorSchema">
        /// If set to <c>true</c> assumes that adapter schema is used - adds dummy scheme to size.
        /// </param>
        /// <returns>
        /// Size of building command.
        /// </returns>
        public override byte ComputeFlags(bool hasSystemSchema, bool hasAdaptorSchema)
        {
            // size counter
            byte _size = 0x05;

            // ...if checksum needed..
            if (hasSystemSchema)
            {
                // ...add checksum size
                _size++;
            }

            // ..if additional schema set
            if (hasAdaptorSchema)
            {
                // ...add Dummy scheme size
                _size++;
            }

            // Same layout as SequenceMessage: 5 plus 1 gives 6 bytes for ToBytes.
            return _size;
        }

        /// <summary>
        /// Represents this instance of building command as string.
        /// </summary>
        /// <returns>
        /// Id, name and setting of command.
        /// </returns>
        public override string ToString()
        {
            // Formatted with the same surrounding table entries as FlagsMessage, only the value
            // differs.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(79870) +
                this.count.ToString() +
                StringResources.StringTable.GetMessage(21304);
        }
        #endregion
    }
}

namespace Messages.Size
{
    using System.IO;
    using GCodeCommands;

    /// <summary>
    /// Record type 0x0f carrying width then height as signed 32-bit values, in micrometres
    /// according to the constructor doc.
    /// </summary>
    public class SizeMessage : GCodeCommand
    {
        #region fields and properties

        private int width;
        private int height;

        public int GetWidth()
        {
            return this.width;
        }

        public void SetWidth(int value)
        {
            this.width = value;
        }

        public int Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        /// <summary>
        /// Gets the id or building command - <b>0x0f</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code 15, checked by FromBytes.
                return 15;
            }
        }

        /// <summary>
        /// Gets the name of building command.
        /// </summary>
        /// <value>Name of building command.</value>
        public override string Label
        {
            get
            {
                return StringResources.StringTable.GetMessage(33126);
            }
        }

        /// <summary>
        /// Always reports valid whatever width and height hold, so negative or zero sizes are not
        /// rejected here.
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SizeMessage"/> class with dummy parameters.
        /// </summary>
        public SizeMessage()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SizeMessage"/> class with the given parameters.
        /// </summary>
        /// <param name="width">
        /// Width in <c>um</c>.
        /// </param>
        /// <param name="height">
        /// Height in <c>um</c>.
        /// </param>
        public SizeMessage(int width, int height)
            : base()
        {
            // No range checks. Zero or negative dimensions are stored as given.
            this.width = width;
            this.height = height;
        }

        #region methods

        /// <summary>
        /// Serializes this instance of building command to byte array.
        /// </summary>
        /// <param name="checksum">
        /// If sets to <c>true</c> adds checksum to building command. If <c>false</c> skips (e.g. batch commands)
        /// </param>
        /// <returns>
        /// Array of bytes ready to write.
        /// </returns>
        public override byte[] ToBytes(bool checksum)
        {
            // get stream of size
            byte _size = this.ComputeFlags(true, false);

            // ... create byte array of size
            byte[] _bytes = new byte[_size];

            // Fills 10 bytes: size, type, width (4 bytes), height (4 bytes).
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write(this.GetWidth());
                // Height is written after width. FromBytes reads in the same order, so swapping
                // either side swaps the dimensions.
                _bw.Write(this.Height);

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is 11 bytes and the size byte still reads 10.
                    _bytes = _newBytes;
                }
            }

            return _bytes;
        }

        /// <summary>
        /// Sets the byte array to given instance of building command. Parameters are set from byte array if bytes are valid.
        /// </summary>
        /// <param name="bytes">
        /// The bytes to set.
        /// </param>
        /// <returns>
        /// <c>true</c> if bytes are valid and sets proper parameteres; <c>false</c> if bytes are invalid.
        /// </returns>
        public override bool FromBytes(byte[] bytes)
        {
            bool valid = true;
            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(bytes, false)))
                {
                    // Length byte skipped, not verified.
                    br.ReadByte();

                    if (br.ReadByte() != this.Version) { valid = false; }

                    // Width is read first to mirror ToBytes. Input shorter than 11 bytes throws on
                    // one of these reads and returns false.
                    this.SetWidth(br.ReadInt32());
                    // Height may already be updated when a later check fails.
                    this.Height = br.ReadInt32();

                    // Trailing byte compared with GetFlags(). Extra bytes after it are ignored.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Catches every failure and returns false.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Gets the minimum size of byte array of this instance of building command.
        /// </summary>
        /// <param name="hasSystemSchema">If set to <c>true</c> assumes that system schema is used.</param>
        /// <param name="hasAdaptorSchema">
        /// If set to <c>true</c> assumes that adapter schema is used - adds dummy scheme to size.
        /// </param>
        /// <returns>
        /// Size of building command.
        /// </returns>
        public override byte ComputeFlags(bool hasSystemSchema, bool hasAdaptorSchema)
        {
            // size counter
            byte _size = 0x09;

            // ...if checksum needed..
            if (hasSystemSchema)
            {
                // ...add checksum size
                _size++;
            }

            // ..if additional schema set
            if (hasAdaptorSchema)
            {
                // ...add Dummy scheme size
                _size++;
            }

            // 9 base bytes plus 1 gives 10, matching the two four-byte fields plus size and type.
            return _size;
        }

        /// <summary>
        /// Represents this instance of building command as string.
        /// </summary>
        /// <returns>
        /// Id, name and settings of command.
        /// </returns>
        public override string ToString()
        {
            // Width is shown raw, while height is multiplied by 0.001. For example, a height of
            // 2500 prints as 2.5 next to a width of 2500.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(81988) +
                this.GetWidth().ToString() +
                StringResources.StringTable.GetMessage(82010) +
                (this.Height * 0.001).ToString() +
                StringResources.StringTable.GetMessage(82032);
        }

        #endregion
    }
}

namespace Messages.Index
{
    using System.IO;
    using GCodeCommands;

    /// <summary>
    /// Record type 0x10 carrying one signed 32-bit index.
    /// </summary>
    public class IndexMessage : GCodeCommand
    {
        #region fields and properties

        private int index;

        public int GetIndex()
        {
            return this.index;
        }

        public void SetIndex(int value)
        {
            this.index = value;
        }

        /// <summary>
        /// Gets the id or building command - <b>0x10</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code 16, checked by FromBytes.
                return 16;
            }
        }

        /// <summary>
        /// Gets the name of building command.
        /// </summary>
        /// <value>Name of building command.</value>
        public override string Label
        {
            get
            {
                return StringResources.StringTable.GetMessage(82042);
            }
        }

        /// <summary>
        /// Always reports valid, so any index, including negative, is accepted.
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexMessage"/> class with dummy parameters.
        /// </summary>
        public IndexMessage()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IndexMessage"/> class with given paramenters.
        /// </summary>
        /// <param name="index">Index value.</param>
        public IndexMessage(int index)
            : base()
        {
            // Goes through the setter, which stores the value unchanged with no range check.
            this.SetIndex(index);
        }

        #region methods

        /// <summary>
        /// Serializes this instance of building command to byte array.
        /// </summary>
        /// <param name="checksum">
        /// If sets to <c>true</c> adds checksum to building command. If <c>false</c> skips (e.g. batch commands)
        /// </param>
        /// <returns>
        /// Array of bytes ready to write.
        /// </returns>
        public override byte[] ToBytes(bool checksum)
        {
            // get stream of size
            byte _size = this.ComputeFlags(true, false);

            // ... create byte array of size
            byte[] _bytes = new byte[_size];

            // Fills 6 bytes: size, type and the index as four little-endian bytes.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write(this.GetIndex());
                
                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is 7 bytes and the size byte still reads 6.
                    _bytes = _newBytes;
                }
            }

            return _bytes;
        }

        /// <summary>
        /// Sets the byte array to given instance of building command. Parameters are set from byte array if bytes are valid.
        /// </summary>
        /// <param name="bytes">
        /// The bytes to set.
        /// </param>
        /// <returns>
        /// <c>true</c> if bytes are valid and sets proper parameteres; <c>false</c> if bytes are invalid.
        /// </returns>
        public override bool FromBytes(byte[] bytes)
        {
            bool valid = true;
            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(bytes, false)))
                {
                    br.ReadByte();

                    if (br.ReadByte() != this.Version) { valid = false; }

                    // Reads four bytes, matching the write. The index changes before the trailing
                    // check.
                    this.SetIndex(br.ReadInt32());

                    // Trailing byte compared with GetFlags(). A mismatch yields false but keeps
                    // the new index.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Too-short or null input ends here as false.
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Gets the minimum size of byte array of this instance of building command.
        /// </summary>
        /// <param name="hasSystemSchema">If set to <c>true</c> assumes that system schema is used.</param>
        /// <param name="hasAdaptorSchema">
        /// If set to <c>true</c> assumes that adapter schema is used - adds dummy scheme to size.
        /// </param>
        /// <returns>
        /// Size of building command.
        /// </returns>
        public override byte ComputeFlags(bool hasSystemSchema, bool hasAdaptorSchema)
        {
            // size counter
            byte _size = 0x05;

            // ...if checksum needed..
            if (hasSystemSchema)
            {
                // ...add checksum size
                _size++;
            }

            // ..if additional schema set
            if (hasAdaptorSchema)
            {
                // ...add Dummy scheme size
                _size++;
            }

            // 5 plus 1 gives 6, the bytes ToBytes writes.
            return _size;
        }

        /// <summary>
        /// Represents this instance of building command as string.
        /// </summary>
        /// <returns>
        /// Id, name and setting of command.
        /// </returns>
        public override string ToString()
        {
            // Uses the same label entry between name and value as SizeMessage's width.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(81988) +
                this.GetIndex().ToString() +
                StringResources.StringTable.GetMessage(21304);
        }

        #endregion
    }
}
