/*
 * Represents block 19, a query that carries no data beyond its length and id. It is written as two
 * bytes plus an optional checksum and read back by checking the id and the checksum.
 */
using System.IO;

namespace PatternQueryMessages
{
    public class PatternManagmentQuery : MessageBase
    {
        public override byte GetBlockId()
        {
            return 19;
        }

        public override string GetBlockName()
        {
            return "{PatternManagment-Query}";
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
                    // The third byte is compared with GetCrc(); a two-byte input without it throws
                    // and returns false.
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
            // The base of 1 is the id; each true flag adds one byte.
            byte size = 1;
            if ( crcNeeded == true )
                size++;
            if ( file == true )
                size++;

            return size;
        }

        public override byte[] ToBytes( bool withCrc )
        {
            // GetSize(true, false) is 2, so the buffer holds just [2, 19]. With withCrc the result
            // is three bytes, the last computed over those two.
            byte size = GetSize( true, false );

            byte[] bytes = new byte[ size ];

            using ( BinaryWriter bw = new BinaryWriter( new MemoryStream( bytes, true ) ) )
            {
                bw.Write( size );
                bw.Write( GetBlockId() );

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

        public PatternManagmentQuery()
        {
        }
    }
}
