/*
 * Carries one FlagPair as block 21, a fixed three-byte body. ToBytes writes a length byte, the id
 * and the pair packed into one byte, and can append a checksum over those three bytes. FromBytes
 * reads the same layout back. The constructors go through SetValue, so the default constructor
 * starts from default(FlagPair).
 */
using System;
using System.IO;

namespace Melvidor.Blocks.Enumerated
{
    public class EnumValueBlock : MessageBase
    {
        private Common.FlagPair value;

        public Common.FlagPair GetValue()
        {
            return value;
        }

        public void SetValue( Common.FlagPair newValue )
        {
            value = newValue;
        }

        public override byte GetBlockId()
        {
            return 21;
        }

        public override string GetBlockName()
        {
            return "{EnumValue}";
        }

        public EnumValueBlock()
        {
            SetValue( default( Common.FlagPair ) );
        }

        public EnumValueBlock( Common.FlagPair value )
        {
            SetValue( value );
        }

        public EnumValueBlock( bool first, bool second )
        {
            SetValue( new Common.FlagPair( first, second ) );
        }

        public override byte[] ToBytes( bool withCrc )
        {
            // GetSize(true, false) is 3 here. That is also the full buffer length including the
            // leading length byte, so the three writes below fill it exactly.
            byte size = GetSize( true, false );

            byte[] bytes = new byte[ size ];

            using ( BinaryWriter bw = new BinaryWriter( new MemoryStream( bytes, true ) ) )
            {
                bw.Write( size );
                bw.Write( GetBlockId() );
                bw.Write( (byte)GetValue() );

                if ( withCrc == true )
                {
                    // With a checksum the result grows to 4 bytes, for example [3, 21, v, c],
                    // where c is computed over the first three bytes only.
                    byte[] bytesWithCrc = new byte[ bytes.Length + 1 ];
                    bytes.CopyTo( bytesWithCrc, 0 );
                    bytesWithCrc[ bytes.Length ] = Checksum.Calculate( bytes );

                    bytes = bytesWithCrc;
                }
            }

            return bytes;
        }

        public override bool FromBytes( byte[] bytes )
        {
            bool crcOk = true;

            try
            {
                using ( BinaryReader br = new BinaryReader( new MemoryStream( bytes, false ) ) )
                {
                    br.ReadByte();
                    if ( br.ReadByte() != GetBlockId() )
                        crcOk = false;
                    // The value is stored even when the id byte did not match; only the returned
                    // flag reports the mismatch.
                    SetValue( new Common.FlagPair( br.ReadByte() ) );
                    if ( br.ReadByte() != GetCrc() )
                        crcOk = false;
                }
            }
            catch ( Exception )
            {
                // A buffer shorter than four bytes makes a read throw, and that ends up here as
                // false.
                crcOk = false;
            }

            return crcOk;
        }

        public override byte GetSize( bool crcNeeded, bool file )
        {
            byte size = 2;
            if ( crcNeeded == true )
                size++;
            if ( file == true )
                size++;

            return size;
        }

        public override string ToString()
        {
            return "Id: " + GetBlockId() + " Tag: " + GetBlockName() + "Time (s): " + GetValue();
        }
    }
}
