using System;
using System.IO;
using Crc8Checksum;

namespace Telemetry.Readings
{
    /// <summary>
    /// Record 28: one reading and the quality level that tells readings apart (the retraction
    /// block writes its distance with level 0 and its speed with level 1). Layout: length byte,
    /// version, level byte, the reading as a 4-byte float, then the checksum.
    /// </summary>
    public class SensorPacket : GCodeCommands.GCodeCommand
    {
        private byte qualityLevel;

        public float Reading { get; set; }

        public byte GetQualityLevel()
        {
            return qualityLevel;
        }

        public void SetQualityLevel(byte value)
        {
            qualityLevel = value;
        }

        public override byte Version => 28;

        public override string Label => nameof(SensorPacket);

        public override byte[] ToBytes(bool withChecksum)
        {
            byte size = ComputeFlags(true, false);
            byte[] data = new byte[size];
            using (BinaryWriter writer = new BinaryWriter(new MemoryStream(data, true)))
            {
                writer.Write(size);
                writer.Write(Version);
                writer.Write(qualityLevel);
                writer.Write(Reading);
            }
            return withChecksum ? TelemetryRecord.AppendChecksum(data) : data;
        }

        public override bool FromBytes(byte[] data)
        {
            try
            {
                using BinaryReader reader = new BinaryReader(new MemoryStream(data, false));
                reader.ReadByte();
                bool result = reader.ReadByte() == Version;
                qualityLevel = reader.ReadByte();
                Reading = reader.ReadSingle();
                return reader.ReadByte() == GetFlags() && result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The byte count: version, level and reading (6), plus one for each true argument.
        /// </summary>
        public override byte ComputeFlags(bool includeSize, bool includeChecksum)
        {
            return (byte)(6 + (includeSize ? 1 : 0) + (includeChecksum ? 1 : 0));
        }
    }

    /// <summary>
    /// Shared by the telemetry records: the CRC-8 of the record appended as its last byte, and the
    /// check of a record that carries no payload.
    /// </summary>
    internal static class TelemetryRecord
    {
        internal static byte[] AppendChecksum(byte[] data)
        {
            byte[] result = new byte[data.Length + 1];
            data.CopyTo(result, 0);
            result[data.Length] = Checksum.Compute(data);
            return result;
        }

        internal static byte[] Empty(GCodeCommands.GCodeCommand record, bool withChecksum)
        {
            byte[] data = { 2, record.Version };
            return withChecksum ? AppendChecksum(data) : data;
        }

        internal static bool ReadEmpty(GCodeCommands.GCodeCommand record, byte[] data)
        {
            return data.Length == 3 && data[1] == record.Version && data[2] == record.GetFlags();
        }
    }
}

namespace Telemetry.Heartbeat
{
    /// <summary>
    /// Record 29: a mark with no payload (length byte, version, checksum).
    /// </summary>
    public class HeartbeatPacket : GCodeCommands.GCodeCommand
    {
        public override byte Version => 29;

        public override string Label => nameof(HeartbeatPacket);

        public override byte[] ToBytes(bool withChecksum) => Readings.TelemetryRecord.Empty(this, withChecksum);

        public override bool FromBytes(byte[] data) => Readings.TelemetryRecord.ReadEmpty(this, data);

        public override byte ComputeFlags(bool includeSize, bool includeChecksum) => (byte)(1 + (includeSize ? 1 : 0) + (includeChecksum ? 1 : 0));
    }
}

namespace Telemetry.Position
{
    /// <summary>
    /// Record 30: a mark with no payload (length byte, version, checksum).
    /// </summary>
    public class PositionPacket : GCodeCommands.GCodeCommand
    {
        public override byte Version => 30;

        public override string Label => nameof(PositionPacket);

        public override byte[] ToBytes(bool withChecksum) => Readings.TelemetryRecord.Empty(this, withChecksum);

        public override bool FromBytes(byte[] data) => Readings.TelemetryRecord.ReadEmpty(this, data);

        public override byte ComputeFlags(bool includeSize, bool includeChecksum) => (byte)(1 + (includeSize ? 1 : 0) + (includeChecksum ? 1 : 0));
    }
}
