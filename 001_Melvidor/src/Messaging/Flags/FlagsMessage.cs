/*
 * Packs a StatusFlags value into a small byte frame and reads it back. ToBytes sizes its buffer
 * with ComputeFlags(true, false), then writes a length byte, the Version byte 3 and the flags as
 * one byte, optionally followed by one checksum byte. FromBytes walks the same layout, skipping
 * the length byte, and reports mismatches or short input as false instead of throwing.
 */
using System;
using System.IO;
using Telemetry.Flags;

namespace Messaging.Flags
{
    public class FlagsMessage : GCodeCommands.GCodeCommand
    {
        /// <summary>
        /// Keeps its default value until the eight-flag constructor, SetFlags or FromBytes sets it;
        /// ToBytes casts it to a single byte.
        /// </summary>
        private StatusFlags flags;

        public StatusFlags GetFlags2()
        {
            return this.flags;
        }

        public void SetFlags(StatusFlags value)
        {
            this.flags = value;
        }

        public override byte Version
        {
            get
            {
                return 3;
            }
        }

        public override string Label
        {
            get
            {
                return nameof(FlagsMessage);
            }
        }

        /// <summary>
        /// A bare new FlagsMessage() binds to this overload rather than the all-optional one, so
        /// the flags keep their default value.
        /// </summary>
        public FlagsMessage()
        {
            
        }

        public FlagsMessage(bool isEnabled = false, bool isVisible = false, bool isLocked = false, bool isCharging = false, bool isStale = false, bool isSilent = false, bool isInverted = false, bool isPriority = false)
        {
            this.flags = new StatusFlags(isEnabled, isVisible, isLocked, isCharging, isStale, isSilent, isInverted, isPriority);
        }

        public override byte[] ToBytes(bool withChecksum)
        {
            // This gives 3 bytes: length, version and flags. Any checksum byte is appended below
            // in a separate, longer copy and is not counted here.
            byte size = this.ComputeFlags(true, false);
            var dataArray = new byte[size];
            using (var memoryStream = new MemoryStream(dataArray, true))
            {
                using (var binaryWriter = new BinaryWriter(memoryStream))
                {
                    // The length byte written here never counts the checksum byte.
                    binaryWriter.Write(size);
                    binaryWriter.Write(this.Version);
                    binaryWriter.Write((byte)this.flags);
                    
                    if (withChecksum)
                    {
                        var crcDataArray = new byte[dataArray.Length + 1];

                        dataArray.CopyTo(crcDataArray, 0);

                        // The checksum is computed over the length, version and flags bytes and is
                        // appended last, so the 3-byte frame becomes 4 bytes.
                        crcDataArray[dataArray.Length] = Crc8Checksum.Checksum.Compute(dataArray);

                        dataArray = crcDataArray;
                    }
                }
            }

            return dataArray;
        }

        public override bool FromBytes(byte[] data)
        {
            bool result = true;

            try
            {
                using (var memoryStream = new MemoryStream(data, false))
                {
                    using (var binaryReader = new BinaryReader(memoryStream))
                    {
                        // The length byte is skipped and is not checked against data.Length.
                        binaryReader.ReadByte();

                        // A version mismatch marks failure, but reading continues, so the flags
                        // are still replaced even when false is returned.
                        if (binaryReader.ReadByte() != this.Version)
                        {
                            result = false;
                        }

                        this.flags = new StatusFlags(binaryReader.ReadByte());
                        
                        if (binaryReader.ReadByte() != this.GetFlags())
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Input that is too short makes BinaryReader throw EndOfStreamException; that and
                // any other exception end as false.
                result = false;
            }

            return result;
        }

        public override byte ComputeFlags(bool includeSize, bool includeChecksum)
        {
            // The base of 2 is the version byte plus the flags byte; for example, (true, true)
            // gives 2 + 1 + 1 = 4.
            byte num = 2;
            if (includeSize)
            {
                num += 1;
            }

            if (includeChecksum)
            {
                num += 1;
            }

            return num;
        }

        public override string ToString()
        {
            return this.Version.ToString("X2") + ": " + this.Label + ": " + this.flags.ToString() + ";";
        }
    }
}
