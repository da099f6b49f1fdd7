/*
 * Encodes block 15 as a fixed layout: a length byte, the id, then two 32-bit integers, a version
 * followed by Height, with an optional trailing checksum. ToBytes and FromBytes mirror each other
 * field for field, so their order must stay in step. IsValid is overridden to accept every
 * instance.
 */
using System;
using System.IO;

namespace Melvidor.Blocks.Resin
{
    public class ResinHeightBlock : MessageBase
    {
        private int version;

        public int GetVersion()
        {
            return version;
        }

        public void SetVersion( int value )
        {
            version = value;
        }

        public int Height { get; set; }

        public override byte GetBlockId()
        {
            return 15;
        }

        public override string GetBlockName()
        {
            return "{XYZ}";
        }

        public override bool IsValid()
        {
            return true;
        }

        public ResinHeightBlock()
        {
        }

        public ResinHeightBlock( int version, int height )
        {
            this.version = version;
            Height = height;
        }

        public override byte[] ToBytes( bool withCrc )
        {
            // GetSize(true, false) is 10, matching the length byte, the id and the two four-byte
            // integers written below.
            byte size = GetSize( true, false );

            byte[] bytes = new byte[ size ];

            using ( BinaryWriter bw = new BinaryWriter( new MemoryStream( bytes, true ) ) )
            {
                bw.Write( size );
                bw.Write( GetBlockId() );
                bw.Write( GetVersion() );
                bw.Write( Height );
            }

            // The checksum is computed after the writer is disposed, over all ten bytes, giving an
            // eleven-byte result.
            if ( withCrc == true )
            {
                byte[] bytesWithCrc = new byte[ bytes.Length + 1 ];
                bytes.CopyTo( bytesWithCrc, 0 );
                bytesWithCrc[ bytes.Length ] = Checksum.Calculate( bytes );

                bytes = bytesWithCrc;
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
                    // Both integers are read little-endian, the same byte order BinaryWriter used
                    // when writing them.
                    SetVersion( br.ReadInt32() );
                    Height = br.ReadInt32();
                    if ( br.ReadByte() != GetCrc() )
                        crcOk = false;
                }
            }
            catch ( Exception )
            {
                // A short buffer throws and returns false, but any fields already read stay set.
                crcOk = false;
            }

            return crcOk;
        }

        public override byte GetSize( bool crcNeeded, bool file )
        {
            byte size = 9;
            if ( crcNeeded == true )
                size++;
            if ( file == true )
                size++;

            return size;
        }

        public override string ToString()
        {
            // Height is printed divided by 1000, so a stored 2500 shows as 2.5; the version
            // appears under the Columns label.
            return "Id: " + GetBlockId() + " Tag: " + GetBlockName() + " Columns: " + GetVersion() + " Height (mm): " +
                ( (double)Height / 1000.0 ) + "\n\r";
        }
    }
}
