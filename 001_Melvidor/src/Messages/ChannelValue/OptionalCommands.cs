using Crc8Checksum;
namespace Messages.ChannelValue
{
    using System.IO;
    using GCodeCommands;
    using Printing.Enums;

    /// <summary>
    /// Record type 0x0d carrying a one-byte channel followed by a four-byte float value.
    /// </summary>
    public class ChannelValueMessage : GCodeCommand
    {
        #region fields and properties

        /// <summary>
        /// Serialized as a single byte, so only the low byte of the enum value is kept on the way
        /// out.
        /// </summary>
        private ContourType channel;
        private float value;

        public ContourType GetChannel()
        {
            return this.channel;
        }

        public void SetChannel(ContourType channel)
        {
            this.channel = channel;
        }

        public float GetValue()
        {
            return this.value;
        }

        public void SetValue(float value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gets the id of building command - <b>0x0d</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code 13, checked by FromBytes.
                return 13;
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
                return StringResources.StringTable.GetMessage(81916);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelValueMessage"/> class with dummy parameters.
        /// </summary>
        public ChannelValueMessage()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelValueMessage"/> class with the given parameters.
        /// </summary>
        /// <param name="channel">
        /// Channel of the value.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public ChannelValueMessage(ContourType channel, float value)
            : base()
        {
            this.channel = channel;
            this.value = value;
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

            // Fills 7 bytes: size, type, channel byte and the float as four bytes.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write((byte)this.channel);
                // Written after the channel. FromBytes reads in the same order, so both sides must
                // change together.
                _bw.Write(this.value);

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is 8 bytes and the size byte still reads 7.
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

                    // Any byte is cast to ContourType even if no named member has that value, so
                    // an unknown channel comes back as a bare number.
                    this.channel = (ContourType)br.ReadByte();
                    // Reads the four-byte IEEE single written above. NaN and infinities
                    // round-trip.
                    this.value = br.ReadSingle();
                    
                    // Trailing byte compared with GetFlags(). Channel and value are already
                    // replaced by this point.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Short or null input is reported as false.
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
            byte _size = 0x06;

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

            // 6 base bytes plus 1 gives 7: size, type, one channel byte and four value bytes.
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
            // The same table entry separates channel and value as separates the type code from the
            // label.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(79870) +
                this.channel.ToString() +
                StringResources.StringTable.GetMessage(14766) +
                this.value.ToString() +
                StringResources.StringTable.GetMessage(21304);
        }
        #endregion
    }
}

namespace Messages.Mode
{
    using System.IO;
    using GCodeCommands;
    using Printing.Toolchange;

    /// <summary>
    /// Record type 0x11 carrying a ToolchangeStage as one byte.
    /// </summary>
    public class ModeMessage : GCodeCommand
    {
        #region fields and properties

        /// <summary>
        /// Stored on the wire as a single byte, so only the low byte of the enum value survives
        /// serialization.
        /// </summary>
        private ToolchangeStage mode;

        public ToolchangeStage GetMode()
        {
            return this.mode;
        }

        public void SetMode(ToolchangeStage value)
        {
            this.mode = value;
        }

        #endregion

        /// <summary>
        /// Gets the id of building command - <b>0x11</b>
        /// </summary>
        /// <value>The id.</value>
        public override byte Version
        {
            get
            {
                // Type code 17, checked by FromBytes.
                return 17;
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
                return StringResources.StringTable.GetMessage(82056);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModeMessage"/> class with dummy parameters.
        /// </summary>
        public ModeMessage()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModeMessage"/> class with the given parameters.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        public ModeMessage(ToolchangeStage mode)
            : base()
        {
            this.mode = mode;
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

            // Fills 3 bytes: size, type and the mode byte.
            using (BinaryWriter _bw = new BinaryWriter(new MemoryStream(_bytes, true)))
            {
                // write size on 1st byte
                _bw.Write(_size);

                // write ID on 2nd byte
                _bw.Write(this.Version);

                // write command setting to the rest of bytes
                _bw.Write((byte)this.GetMode());

                // check if there is a request to write checksum
                if (checksum)
                {
                    // ... yes => create new array of size with check sum
                    byte[] _newBytes = new byte[_bytes.Length + 1];

                    // ...copy data
                    _bytes.CopyTo(_newBytes, 0);

                    // ...calculate check sum
                    _newBytes[_bytes.Length] = Checksum.Compute(_bytes);

                    // With checksum the result is 4 bytes and the size byte still reads 3.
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

                    // Any byte is cast to ToolchangeStage, including values with no named member.
                    this.mode = (ToolchangeStage)br.ReadByte();

                    // Trailing byte compared with GetFlags(). The mode is replaced even when this
                    // fails.
                    if (br.ReadByte() != this.GetFlags()) { valid = false; }
                }
            }
            catch (System.Exception)
            {
                // Short or null input is reported as false.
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

            // 2 plus 1 gives 3, matching the three bytes ToBytes writes.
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
            // Shows the enum name, or the bare number for values with no named member.
            return this.Version.ToString(StringResources.StringTable.GetMessage(69204)) +
                StringResources.StringTable.GetMessage(14766) +
                this.Label +
                StringResources.StringTable.GetMessage(79870) +
                this.GetMode().ToString() +
                StringResources.StringTable.GetMessage(21304);
        }
        #endregion
    }
}
