/*
 * Status message with type id 8 that carries a status byte and a 32-bit duration. ToBytes lays out
 * length, type id, status and duration, then optionally appends a checksum byte that
 * Checksum.Compute derives from them. FromBytes parses the same layout into the fields and reports
 * success as a bool. The fields come from the two-argument constructor or the setters before
 * ToBytes is called.
 */
using ojd3FcawTObohOL1dKH;
using System;
using System.IO;


namespace Printing.StatusMessages
{
  public class StatusPacket : OiNfHOJ5NeuPJMeSwOP.MessageBase
  {
    private byte status;

    /// <summary>
    /// Serialized as four bytes; no unit or range is applied to it here.
    /// </summary>
    private int duration;

    public byte GetStatus()
    {
      return this.status;
    }

    public void SetStatus(byte value)
    {
      this.status = value;
    }

    public int GetDuration()
    {
      return this.duration;
    }

    public void SetDuration(int value)
    {
      this.duration = value;
    }

    public override byte GetTypeId()
    {
      return 8;
    }

    public override string GetTypeName()
    {
      return StringLookup.StringTable.gjoazyZf1pX(31804);
    }

    public StatusPacket()
    {
    }

    public StatusPacket(byte status, int duration)
    {
      this.status = status;
      this.duration = duration;
    }

    public override byte[] ToBytes(bool withChecksum)
    {
      byte size = this.GetSize(true, false);
      byte[] packet = new byte[size];
      using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(packet, true)))
      {
        // Status 3 and duration 500 give 7, 8, 3, 0xF4, 0x01, 0x00, 0x00, since BinaryWriter
        // stores the Int32 little-endian; this exactly fills the 7-byte buffer.
        binaryWriter.Write(size);
        binaryWriter.Write(this.GetTypeId());
        binaryWriter.Write(this.GetStatus());
        binaryWriter.Write(this.GetDuration());
        bool flag = withChecksum;
        if (flag)
        {
          // The checksum covers all seven bytes written, and the length byte still says 7.
          byte[] packetWithChecksum = new byte[packet.Length + 1];
          packet.CopyTo(packetWithChecksum, 0);
          packetWithChecksum[packet.Length] = Checksum.Compute(packet);
          packet = packetWithChecksum;
        }
      }
      return packet;
    }

    public override bool FromBytes(byte[] data)
    {
      bool result = true;
      try
      {
        using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(data, false)))
        {
          binaryReader.ReadByte();
          bool wrongTypeId = binaryReader.ReadByte() != this.GetTypeId();
          bool flag2 = wrongTypeId;
          bool flag3 = flag2;
          if (flag3)
          {
            result = false;
          }
          // Fields are overwritten as they are read, even after a type id mismatch, so a failed
          // parse can leave them changed; data that ends after the status byte updates status,
          // keeps the old duration and returns false.
          this.status = binaryReader.ReadByte();
          this.duration = binaryReader.ReadInt32();
          bool wrongChecksum = binaryReader.ReadByte() != this.GetChecksum();
          bool flag5 = wrongChecksum;
          bool flag6 = flag5;
          if (flag6)
          {
            result = false;
          }
        }
      }
      catch (Exception)
      {
        result = false;
      }
      return result;
    }

    public override byte GetSize(bool includeLength, bool includeChecksum)
    {
      // Type id 1 + status 1 + duration 4; the length and checksum bytes each add one.
      byte size = 6;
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

    public override string ToString()
    {
      // Joins the type id, formatted with a looked-up format string, the type name, the status and
      // the duration, with looked-up separator strings between them.
      return this.GetTypeId().ToString(StringLookup.StringTable.gjoazyZf1pX(31636)) + StringLookup.StringTable.gjoazyZf1pX(14822) + this.GetTypeName() + StringLookup.StringTable.gjoazyZf1pX(31644) + this.status.ToString() + StringLookup.StringTable.gjoazyZf1pX(31852) + this.duration.ToString() + StringLookup.StringTable.gjoazyZf1pX(27700);
    }
  }
}
