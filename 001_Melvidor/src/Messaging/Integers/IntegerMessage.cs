/*
 * Carries a single Int32 in a fixed-size frame. ToBytes writes a length byte, the Version byte 2
 * and the four bytes of Value, with an optional checksum byte after them. FromBytes reads the same
 * order back, and ComputeFlags supplies the byte count both depend on.
 */
using System;
using System.IO;

namespace Messaging.Integers
{
    public class IntegerMessage : GCodeCommands.GCodeCommand
    {
        private int value;

        public int Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        public override byte Version
        {
            get
            {
                return 2;
            }
        }

        public override string Label
        {
            get
            {
                return nameof(IntegerMessage);
            }
        }

        public IntegerMessage()
        {
            
        }

        /// <summary>
        /// The check against zero happens only here. The field is assigned before the throw, and
        /// the parameterless constructor, the Value setter and FromBytes all accept 0.
        /// </summary>
        public IntegerMessage(int value)
        {
            this.value = value;
            
            if (value == 0)
            {
                throw new Exception("Offset cannot be 0");
            }
        }

        public override byte[] ToBytes(bool withChecksum)
        {
            // This gives 6 bytes: length, version and the four bytes of the int.
            byte size = this.ComputeFlags(true, false);
            var dataArray = new byte[size];
            using (var memoryStream = new MemoryStream(dataArray, true))
            {
                using (var binaryWriter = new BinaryWriter(memoryStream))
                {
                    binaryWriter.Write(size);
                    binaryWriter.Write(this.Version);
                    // BinaryWriter writes the Int32 as four little-endian bytes; for example, 300
                    // becomes 2C 01 00 00.
                    binaryWriter.Write(this.Value);
                    
                    if (withChecksum)
                    {
                        var crcDataArray = new byte[dataArray.Length + 1];

                        dataArray.CopyTo(crcDataArray, 0);

                        // The checksum is computed over all six header and value bytes and sits at
                        // index 6 of the 7-byte copy.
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
                        binaryReader.ReadByte();

                        if (binaryReader.ReadByte() != this.Version)
                        {
                            result = false;
                        }

                        // The same four little-endian bytes are read back. Value is set even when
                        // the version check above has already failed.
                        this.Value = binaryReader.ReadInt32();
                        
                        if (binaryReader.ReadByte() != this.GetFlags())
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Short input throws EndOfStreamException here, and it is reported as false.
                result = false;
            }

            return result;
        }

        public override byte ComputeFlags(bool includeSize, bool includeChecksum)
        {
            // The base of 5 is the version byte plus the 4-byte int; adding the size byte and the
            // checksum byte gives at most 7.
            byte num = 5;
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
            // For example, a Value of 42 prints as "02: IntegerMessage: 42;".
            return this.Version.ToString("X2") + ": " + this.Label + ": " + this.value.ToString() + ";";
        }
    }
}
