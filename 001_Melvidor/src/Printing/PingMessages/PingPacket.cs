/*
 * Ping message with type id 19 and no payload. ToBytes writes a length byte and the type id, then
 * optionally appends one checksum byte that Checksum.Compute derives from those two bytes.
 * FromBytes reads the same layout back and checks the type id, and checks the last byte against
 * GetChecksum. GetSize gives the byte count of that layout.
 */
using ojd3FcawTObohOL1dKH;
using System;
using System.IO;


namespace Printing.PingMessages
{
  public class PingPacket : OiNfHOJ5NeuPJMeSwOP.MessageBase
  {
    public override byte GetTypeId()
    {
      return 19;
    }

    public override string GetTypeName()
    {
      return StringLookup.StringTable.gjoazyZf1pX(32250);
    }

    public override bool FromBytes(byte[] data)
    {
      bool result = true;
      try
      {
        using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(data, false)))
        {
          // The length byte is read and ignored; a wrong type id marks failure, but reading still
          // continues to the checksum byte.
          binaryReader.ReadByte();
          bool wrongTypeId = binaryReader.ReadByte() != this.GetTypeId();
          bool flag2 = wrongTypeId;
          bool flag3 = flag2;
          if (flag3)
          {
            result = false;
          }
          bool wrongChecksum = binaryReader.ReadByte() != this.GetChecksum();
          bool flag5 = wrongChecksum;
          bool flag6 = flag5;
          if (flag6)
          {
            result = false;
          }
        }
      }
      catch
      {
        // Data shorter than three bytes makes ReadByte throw, and null data makes the MemoryStream
        // constructor throw; both cases end here as false.
        result = false;
      }
      return result;
    }

    public override byte GetSize(bool includeLength, bool includeChecksum)
    {
      // Counts the type id byte alone; each flag adds one, so GetSize(true, true) is 3.
      byte size = 1;
      bool flag = includeLength;
      bool flag2 = flag;
      bool flag3 = flag2;
      if (flag3)
      {
        size += 1;
      }
      bool flag4 = includeChecksum;
      bool flag5 = flag4;
      bool flag6 = flag5;
      if (flag6)
      {
        size += 1;
      }
      return size;
    }

    public override byte[] ToBytes(bool withChecksum)
    {
      byte size = this.GetSize(true, false);
      byte[] packet = new byte[size];
      using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(packet, true)))
      {
        // Writes the value 2, the size without the checksum byte, even when a checksum is appended
        // below.
        binaryWriter.Write(size);
        binaryWriter.Write(this.GetTypeId());
        bool flag = withChecksum;
        if (flag)
        {
          byte[] packetWithChecksum = new byte[packet.Length + 1];
          packet.CopyTo(packetWithChecksum, 0);
          packetWithChecksum[packet.Length] = Checksum.Compute(packet);
          packet = packetWithChecksum;
        }
      }
      return packet;
    }

    public PingPacket()
    {
    }
  }
}
