/*
 * Carries a ContourType and up to eight optional int fields in one variable-length frame. ToBytes
 * writes a length byte, the Version byte 1 and the type as a byte. It then writes a presence byte
 * whose eight StatusFlags bits mark which fields are non-null, followed by four bytes for each
 * present field in the fixed order Primary, Secondary, Tertiary, Quaternary, FanOne, FanTwo,
 * SecondZ, Tmp4, with an optional trailing checksum byte. FromBytes uses the presence byte to
 * decide which Int32 values follow, and ComputeFlags supplies the matching byte count, so all
 * three must keep the same field order and bit mapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Printing.Enums;
using Telemetry.Flags;

namespace Messaging.Optional
{
    public class OptionalFieldsMessage : GCodeCommands.GCodeCommand
    {
        /// <summary>
        /// It is cast to a byte when written and cast back from a byte when read.
        /// </summary>
        private ContourType messageType;
        /// <summary>
        /// Null means absent. An absent field costs no bytes, and its bit in the presence byte
        /// stays clear; the same holds for each nullable field below.
        /// </summary>
        private int? primary;
        private int? secondary;
        private int? tertiary;
        private int? quaternary;
        private int? fanOne;
        private int? fanTwo;
        private int? secondZ;
        private int? tmp4;

        public ContourType GetMessageType()
        {
            return this.messageType;
        }

        public void SetMessageType(ContourType value)
        {
            this.messageType = value;
        }

        public int? Primary
        {
            get
            {
                return this.primary;
            }

            set
            {
                this.primary = value;
            }
        }
        public int? Secondary
        {
            get
            {
                return this.secondary;
            }

            set
            {
                this.secondary = value;
            }
        }
        public int? Tertiary
        {
            get
            {
                return this.tertiary;
            }

            set
            {
                this.tertiary = value;
            }
        }
        public int? Quaternary
        {
            get
            {
                return this.quaternary;
            }

            set
            {
                this.quaternary = value;
            }
        }
        public int? FanOne
        {
            get
            {
                return this.fanOne;
            }

            set
            {
                this.fanOne = value;
            }
        }
        public int? FanTwo
        {
            get
            {
                return this.fanTwo;
            }

            set
            {
                this.fanTwo = value;
            }
        }
        public int? SecondZ
        {
            get
            {
                return this.secondZ;
            }

            set
            {
                this.secondZ = value;
            }
        }
        public int? Tmp4
        {
            get
            {
                return this.tmp4;
            }

            set
            {
                this.tmp4 = value;
            }
        }

        public override byte Version
        {
            get
            {
                return 1;
            }
        }

        public override string Label
        {
            get
            {
                return nameof(OptionalFieldsMessage);
            }
        }
        
        public OptionalFieldsMessage()
        {
            // An Unknown type with every field null gives the smallest frame: 4 bytes, with an
            // empty presence byte.
            this.messageType = ContourType.Unknown;
        }

        /// <summary>
        /// Each null argument leaves its field out of the frame; for example, passing only primary:
        /// 10 sets just the IsEnabled bit and adds one Int32.
        /// </summary>
        public OptionalFieldsMessage(ContourType messageType, int? primary = null, int? secondary = null, int? tertiary = null, int? quaternary = null, int? fanOne = null, int? fanTwo = null, int? secondZ = null, int? tmp4 = null)
        {
            this.messageType = ContourType.Unknown;
            this.messageType = messageType;
            this.primary = primary;
            this.secondary = secondary;
            this.tertiary = tertiary;
            this.quaternary = quaternary;
            this.fanOne = fanOne;
            this.fanTwo = fanTwo;
            this.secondZ = secondZ;
            this.tmp4 = tmp4;
        }

        public override byte[] ToBytes(bool withChecksum)
        {
            // The size depends on which fields are non-null, so set the fields before calling; for
            // example, with Primary and FanOne set the buffer is 4 + 4 + 4 = 12 bytes.
            byte size = this.ComputeFlags(true, false);
            var dataArray = new byte[size];
            using (var memoryStream = new MemoryStream(dataArray, true))
            {
                using (var binaryWriter = new BinaryWriter(memoryStream))
                {
                    binaryWriter.Write(size);
                    binaryWriter.Write(this.Version);
                    binaryWriter.Write((byte)this.messageType);
                    
                    // Each nullable field maps to one StatusFlags property, in the same order the
                    // values are written below and read in FromBytes. Changing one mapping without
                    // the other two breaks decoding.
                    StatusFlags num = default;
                    
                    num.IsEnabled = this.primary != null;
                    
                    num.IsVisible = this.secondary != null;
                    
                    num.IsLocked = this.tertiary != null;
                    
                    num.IsCharging = this.quaternary != null;
                    
                    num.IsStale = this.fanOne != null;
                    
                    num.IsSilent = this.fanTwo != null;
                    
                    num.IsInverted = this.secondZ != null;
                    
                    num.IsPriority = this.tmp4 != null;
                    

                    // The presence byte comes before the values so that a reader knows which
                    // Int32s follow and in what order.
                    binaryWriter.Write((byte)num);
                    
                    // Present values follow as 4-byte little-endian ints in field order, and
                    // absent ones leave no gap.
                    if (this.primary != null)
                    {
                        binaryWriter.Write(this.primary.Value);
                    }
                    
                    if (this.secondary != null)
                    {
                        binaryWriter.Write(this.secondary.Value);
                    }
                    
                    if (this.tertiary != null)
                    {
                        binaryWriter.Write(this.tertiary.Value);
                    }
                    
                    if (this.quaternary != null)
                    {
                        binaryWriter.Write(this.quaternary.Value);
                    }
                    
                    if (this.fanOne != null)
                    {
                        binaryWriter.Write(this.fanOne.Value);
                    }
                    
                    if (this.fanTwo != null)
                    {
                        binaryWriter.Write(this.fanTwo.Value);
                    }
                    
                    if (this.secondZ != null)
                    {
                        binaryWriter.Write(this.secondZ.Value);
                    }
                    
                    if (this.tmp4 != null)
                    {
                        binaryWriter.Write(this.tmp4.Value);
                    }
                }
            }

            // Here the checksum is appended after the writer is disposed. It is computed over
            // every byte counted by size, for example 12 bytes, giving a 13-byte result.
            if (withChecksum)
            {
                var crcDataArray = new byte[dataArray.Length + 1];

                dataArray.CopyTo(crcDataArray, 0);

                crcDataArray[dataArray.Length] = Crc8Checksum.Checksum.Compute(dataArray);

                dataArray = crcDataArray;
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
                        // The length byte is skipped and is not compared with data.Length.
                        binaryReader.ReadByte();

                        if (binaryReader.ReadByte() != this.Version)
                        {
                            result = false;
                        }

                        // The type is read even when the version differs, so it can change on a
                        // false result.
                        this.messageType = (ContourType)binaryReader.ReadByte();

                        // The presence byte decides which Int32 reads happen, and each set bit
                        // consumes four more bytes.
                        var num = new StatusFlags(binaryReader.ReadByte());

                        // A clear bit leaves the existing field untouched rather than setting it
                        // to null, so a reused instance can keep values from an earlier read or
                        // from the constructor.
                        if (num.IsEnabled)
                        {
                            this.primary = binaryReader.ReadInt32();
                        }

                        if (num.IsVisible)
                        {
                            this.secondary = binaryReader.ReadInt32();
                        }

                        if (num.IsLocked)
                        {
                            this.tertiary = binaryReader.ReadInt32();
                        }

                        if (num.IsCharging)
                        {
                            this.quaternary = binaryReader.ReadInt32();
                        }

                        if (num.IsStale)
                        {
                            this.fanOne = binaryReader.ReadInt32();
                        }

                        if (num.IsSilent)
                        {
                            this.fanTwo = binaryReader.ReadInt32();
                        }

                        if (num.IsInverted)
                        {
                            this.secondZ = binaryReader.ReadInt32();
                        }

                        if (num.IsPriority)
                        {
                            this.tmp4 = binaryReader.ReadInt32();
                        }

                        // One more byte is read after the last present value. Running past the end
                        // here or earlier throws, and the catch below turns that into false.
                        if (binaryReader.ReadByte() != this.GetFlags())
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Fields already read before the exception keep their new values.
                result = false;
            }

            return result;
        }

        public override byte ComputeFlags(bool includeSize, bool includeChecksum)
        {
            // The base of 3 is the version, type and presence bytes, and each non-null field adds
            // 4 below. The maximum is 3 + 1 + 1 + 32 = 37, which fits in a byte.
            byte num = 3;
            if (includeSize)
            {
                num += 1;
            }

            if (includeChecksum)
            {
                num += 1;
            }

            if (this.primary != null)
            {
                num += 4;
            }
            
            if (this.secondary != null)
            {
                num += 4;
            }
            
            if (this.tertiary != null)
            {
                num += 4;
            }
            
            if (this.quaternary != null)
            {
                num += 4;
            }
            
            if (this.fanOne != null)
            {
                num += 4;
            }
            
            if (this.fanTwo != null)
            {
                num += 4;
            }
            
            if (this.secondZ != null)
            {
                num += 4;
            }
            
            if (this.tmp4 != null)
            {
                num += 4;
            }

            return num;
        }

        public override string ToString()
        {
            // The type name always comes first, followed by one labelled part for each non-null
            // field, in wire order.
            var parts = new List<string>();

            parts.Add(this.GetMessageType().ToString());
            
            // The printed labels differ from the property names: Primary prints as X, Secondary as
            // Y, Tertiary as Z, Quaternary as E, FanOne as Fan1, FanTwo as Fan2 and SecondZ as Z2.
            if (this.primary != null)
            {
                parts.Add("X: " + this.primary.Value.ToString());
            }
            
            if (this.secondary != null)
            {
                parts.Add("Y: " + this.secondary.Value.ToString());
            }
            
            if (this.tertiary != null)
            {
                parts.Add("Z: " + this.tertiary.Value.ToString());
            }
            
            if (this.quaternary != null)
            {
                parts.Add("E: " + this.quaternary.Value.ToString());
            }
            
            if (this.fanOne != null)
            {
                parts.Add("Fan1: " + this.fanOne.Value.ToString());
            }
            
            if (this.fanTwo != null)
            {
                parts.Add("Fan2: " + this.fanTwo.Value.ToString());
            }
            
            if (this.secondZ != null)
            {
                parts.Add("Z2: " + this.secondZ.Value.ToString());
            }
            
            if (this.tmp4 != null)
            {
                parts.Add(nameof(Tmp4) + ": " + this.tmp4.Value.ToString());
            }

            // The parts are joined with ": "; for example, type Unknown with Primary 10 and FanOne
            // 255 gives "01: OptionalFieldsMessage: Unknown: X: 10: Fan1: 255;".
            return this.Version.ToString("X2") + ": " + this.Label + ": " +
                   string.Join(": ", parts) + ";";
        }
    }
}
