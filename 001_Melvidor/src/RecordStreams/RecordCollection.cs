/*
 * Stores a list of binary-packed records back to back as a chunk named "connectors.bin", a name
 * that subclasses may override. ToBytes concatenates the records' own encodings with no count or
 * separator. FromBytes clears the list and calls ReadRecord until it returns null, so an exhausted
 * stream, a zero size or type, or an unrecognised type tag all end reading without error. Each
 * record must therefore delimit itself: its size and type bytes tell ReadRecord how many more
 * bytes to take and which class parses them.
 */
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Chunks;
using BinaryPacking;
using ByteExtensions;

namespace RecordStreams
{
    public class RecordCollection : IChunk
    {
        public virtual string Name => "connectors.bin";
        private IList<IBinaryPacked> _connectors;

        public IList<IBinaryPacked> GetRecords()
        {
            return this._connectors;
        }

        public void SetRecords(IList<IBinaryPacked> records)
        {
            this._connectors = records;
        }
        
        /// <summary>
        /// An empty collection, for reading a stored one into.
        /// </summary>
        public RecordCollection() : this(new List<IBinaryPacked>())
        {
        }

        public RecordCollection(IList<IBinaryPacked> Connectors)
        {
            SetRecords(Connectors);
        }

        public byte[] ToBytes()
        {
            MemoryStream stream = new MemoryStream();

            foreach (var item in GetRecords())
            {
                // Nothing is added between records, so each record's bytes must begin with the
                // size and type header that ReadRecord reads back.
                byte[] temp = item.ToBytes(true);
                stream.Write(temp, 0, temp.Length);
            }

            return stream.ToArray();
        }

        public void FromBytes(byte[] bytes)
        {
            // Reading replaces rather than appends, and the list must support Clear and Add; a
            // plain array passed to the constructor would throw here.
            GetRecords().Clear();

            MemoryStream ms = new MemoryStream(bytes);
            IBinaryPacked tmp = ReadRecord(ms);

            while(tmp != null)
            {
                GetRecords().Add(tmp);
                tmp = ReadRecord(ms);
            }
        }

        protected static IBinaryPacked ReadRecord(Stream stream)
        {
            byte[] header = new byte[2];
            if (stream.Read(header, 0, 2) <= 0) return null;
            byte size = header[0];
            byte type = header[1];

            bool isNegative = false;

            // A type byte above 127 marks a record stored bit-inverted. XOR with 255 recovers size
            // and type, so header 0xF9 0xFD gives size 6 and type 2.
            if (type > sbyte.MaxValue)
            {
                isNegative = true;
                size ^= byte.MaxValue;
                type ^= byte.MaxValue;
            }

            // Returning null here ends the loop in FromBytes, which treats null as the end of the
            // data.
            if (size == 0 || type == 0) return null;

            // Size counts the type byte plus the payload, so size - 1 payload bytes follow; size 6
            // reads 5 bytes.
            byte[] data = new byte[size - 1];
            stream.Read(data, 0, size - 1);
            
            // The rebuilt record is size + 1 bytes: the two raw header bytes and then the payload.
            // For size 6 that is 7 bytes, and the chosen record class parses all of them.
            byte[] result = new byte[size + 1];
            header.CopyTo(result, 0);
            data.CopyTo(result, 2);

            // The raw, still-inverted header was copied above, so the whole record, header
            // included, is passed through XorWith with 255.
            if (isNegative)
                result = ByteXorExtensions.XorWith(result, byte.MaxValue);

            IBinaryPacked temp;

            // Each type tag selects a record class. Tags 23 to 25 and any tag above 30 fall to
            // default, and the null below ends reading.
            switch (type)
            {
                case 1:
                    temp = new Messaging.Optional.OptionalFieldsMessage();
                    break;
                case 2:
                    temp = new Messaging.Integers.IntegerMessage();
                    break;
                case 3:
                    temp = new Messaging.Flags.FlagsMessage();
                    break;
                case 4:
                    temp = new Messages.Numeric.OptionalIntsMessage();
                    break;
                case 5:
                    temp = new Messages.Flags.FlagsMessage();
                    break;
                case 6:
                    temp = new Messages.Toggles.ToggleMessage();
                    break;
                case 7:
                    temp = new Messages.Byte.ByteMessage();
                    break;
                case 8:
                    temp = new Messages.ByteInt.ByteIntMessage();
                    break;
                case 9:
                    temp = new Messages.RelativeOff.StatusMessage();
                    break;
                case 10:
                    temp = new Messages.RelativeOn.FlagsMessage();
                    break;
                case 11:
                    temp = new Messages.Filament.FilamentUsageMessage();
                    break;
                case 12:
                    temp = new Messages.Sequence.SequenceMessage();
                    break;
                case 13:
                    temp = new Messages.ChannelValue.ChannelValueMessage();
                    break;
                case 14:
                    temp = new Messages.Count.CountMessage();
                    break;
                case 15:
                    temp = new Messages.Size.SizeMessage();
                    break;
                case 16:
                    temp = new Messages.Index.IndexMessage();
                    break;
                case 17:
                    temp = new Messages.Mode.ModeMessage();
                    break;
                case 18:
                    temp = new RawPayloads.RawPayloadMessage();
                    break;
                case 19:
                    temp = new MarkerMessages.MarkerMessage();
                    break;
                case 20:
                    temp = new UintMessages.UintMessage();
                    break;
                case 21:
                    temp = new EnumMessages.EnumMessage();
                    break;
                case 22:
                    temp = new IntMessages.IntMessage();
                    break;
                case 26:
                    temp = new ByteEnumMessages.ByteEnumMessage();
                    break;
                case 27:
                    temp = new NullableMessages.NullableMessage();
                    break;
                case 28:
                    temp = new Telemetry.Readings.SensorPacket();
                    break;
                case 29:
                    temp = new Telemetry.Heartbeat.HeartbeatPacket();
                    break;
                case 30:
                    temp = new Telemetry.Position.PositionPacket();
                    break;
                default:
                    temp = null;
                    break;
            }

            if (temp == null) return null;

            // A known type whose bytes fail to parse throws. The reported position is just past
            // that record's bytes.
            if (!temp.FromBytes(result))
                throw new IOException($"Couldn't deserialize connector[{temp.Version}] at {stream.Position}");

            return temp;
        }
    }
}
