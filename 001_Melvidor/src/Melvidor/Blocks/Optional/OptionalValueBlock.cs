/*
 * Encodes block 20, whose four-byte time value is present only when it is non-zero. HasTime drives
 * both GetSize and ToBytes, so a zero value gives a two-byte body and any other value gives a
 * six-byte one. FromBytes infers presence from the leading length byte rather than from the value
 * itself.
 */
using System;
using System.IO;

namespace Melvidor.Blocks.Optional
{
    public class OptionalValueBlock : MessageBase
    {
        UInt32 timeS;

        public override byte GetBlockId()
        {
            return 20;
        }

        public override string GetBlockName()
        {
            return "{PauseAndPattern}";
        }

        public UInt32 GetOptionalValue()
        {
            return timeS;
        }

        public void SetOptionalValue( UInt32 value )
        {
            timeS = value;
        }

        bool HasTime()
        {
            return GetOptionalValue() != 0;
        }

        public override bool FromBytes( byte[] bytes )
        {
            bool crcOk = true;

            try
            {
                using ( BinaryReader br = new BinaryReader( new MemoryStream( bytes, false ) ) )
                {
                    byte size = br.ReadByte();
                    if ( br.ReadByte() != GetBlockId() )
                        crcOk = false;
                    // A stored length of 6 (length, id and four time bytes) exceeds 5 and means
                    // the time is present. With a length of 2 nothing is read, and the field keeps
                    // its previous value.
                    if ( size > 5 )
                        SetOptionalValue( br.ReadUInt32() );
                    if ( br.ReadByte() != GetCrc() )
                        crcOk = false;
                }
            }
            catch
            {
                crcOk = false;
            }

            return crcOk;
        }

        public override byte GetSize( bool crcNeeded, bool file )
        {
            byte size = 1;
            if ( crcNeeded == true )
                size++;
            if ( file == true )
                size++;
            // The UInt32 is always written in full, so the body grows by exactly four bytes.
            if ( HasTime() == true )
                size += 4;

            return size;
        }

        public override byte[] ToBytes( bool withCrc )
        {
            byte size = GetSize( true, false );

            byte[] bytes = new byte[ size ];

            using ( BinaryWriter bw = new BinaryWriter( new MemoryStream( bytes, true ) ) )
            {
                bw.Write( size );
                bw.Write( GetBlockId() );
                // Example: a value of 30 gives [6, 20, 30, 0, 0, 0], little-endian from
                // BinaryWriter, then a seventh checksum byte when withCrc is set.
                if ( HasTime() == true )
                    bw.Write( GetOptionalValue() );

                if ( withCrc == true )
                {
                    byte[] bytesWithCrc = new byte[ bytes.Length + 1 ];
                    bytes.CopyTo( bytesWithCrc, 0 );
                    bytesWithCrc[ bytes.Length ] = Checksum.Calculate( bytes );

                    bytes = bytesWithCrc;
                }
            }

            return bytes;
        }

        public override string ToString()
        {
            string time = HasTime() == true ? "Time (s): " + GetOptionalValue() : "";
            return "Id: " + GetBlockId() + " Tag: " + GetBlockName() + time;
        }

        public OptionalValueBlock()
        {
        }
    }
}
