/*
 * Maps one byte onto eight bool fields and back: bit 0 to FirstFlag, up to bit 7 to EighthFlag.
 * The byte constructor and the implicit byte-to-ByteFlags operator split the bits, and the
 * ByteFlags-to-byte operator ORs them back, so a round trip returns the same byte. ToString joins
 * one looked-up name per set flag, and GetEnabledCount counts the set flags.
 */
using System.Collections.Generic;


namespace BitFlags
{
  public struct ByteFlags
  {
    /// <summary>
    /// Set from bit 0 (mask 1); the other seven fields follow in order, each doubling the mask, up
    /// to 128 for EighthFlag.
    /// </summary>
    public bool FirstFlag;

    public bool SecondFlag;

    public bool ThirdFlag;

    public bool FourthFlag;

    public bool FifthFlag;

    public bool SixthFlag;

    public bool SeventhFlag;

    public bool EighthFlag;
    public int GetEnabledCount()
    {
      return CountEnabledFlags();
    }

    public ByteFlags(byte value)
    {
      // Each flag is true when its mask bit is set, so 130 (128 + 2) sets only SecondFlag and
      // EighthFlag.
      FirstFlag = ((value & 1) == 1);
      SecondFlag = ((value & 2) == 2);
      ThirdFlag = ((value & 4) == 4);
      FourthFlag = ((value & 8) == 8);
      FifthFlag = ((value & 16) == 16);
      SixthFlag = ((value & 32) == 32);
      SeventhFlag = ((value & 64) == 64);
      EighthFlag = ((value & 128) == 128);
    }

    /// <summary>
    /// Every argument defaults to false, so callers name only the flags to set; new
    /// ByteFlags(second: true) converts to the byte 2.
    /// </summary>
    public ByteFlags(bool first = false, bool second = false, bool third = false, bool fourth = false, bool fifth = false, bool sixth = false, bool seventh = false, bool eighth = false)
    {
      FirstFlag = first;
      SecondFlag = second;
      ThirdFlag = third;
      FourthFlag = fourth;
      FifthFlag = fifth;
      SixthFlag = sixth;
      SeventhFlag = seventh;
      EighthFlag = eighth;
    }

    public override string ToString()
    {
      List<string> list = new List<string>(5);
      if (this.FirstFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(28324));
      }
      if (this.SecondFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(28330));
      }
      if (this.ThirdFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32302));
      }
      if (this.FourthFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32308));
      }
      if (this.FifthFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32314));
      }
      if (this.SixthFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32326));
      }
      if (this.SeventhFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32338));
      }
      if (this.EighthFlag)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32346));
      }
      // Names appear in flag order, separated by the string looked up under 20048; with no flag
      // set the list is empty and Join returns an empty string.
      return string.Join<string>(StringLookup.StringTable.gjoazyZf1pX(20048), list);
    }

    public static implicit operator ByteFlags(byte value)
    {
      return new ByteFlags(value);
    }

    public static implicit operator byte(ByteFlags flags)
    {
      // Starts at 0 and ORs in the mask of each set flag, the reverse of the byte constructor;
      // with SecondFlag and EighthFlag set this yields 130.
      byte b = 0;
      if (flags.FirstFlag)
      {
        b |= 1;
      }
      if (flags.SecondFlag)
      {
        b |= 2;
      }
      if (flags.ThirdFlag)
      {
        b |= 4;
      }
      if (flags.FourthFlag)
      {
        b |= 8;
      }
      if (flags.FifthFlag)
      {
        b |= 16;
      }
      if (flags.SixthFlag)
      {
        b |= 32;
      }
      if (flags.SeventhFlag)
      {
        b |= 64;
      }
      if (flags.EighthFlag)
      {
        b |= 128;
      }
      return b;
    }

    /// <summary>
    /// Counts the true fields one by one, so the result is 0 to 8; for the flags of byte 130 it is
    /// 2.
    /// </summary>
    private int CountEnabledFlags()
    {
      int num = 0;
      if (this.FirstFlag)
      {
        num++;
      }
      if (this.SecondFlag)
      {
        num++;
      }
      if (this.ThirdFlag)
      {
        num++;
      }
      if (this.FourthFlag)
      {
        num++;
      }
      if (this.FifthFlag)
      {
        num++;
      }
      if (this.SixthFlag)
      {
        num++;
      }
      if (this.SeventhFlag)
      {
        num++;
      }
      if (this.EighthFlag)
      {
        num++;
      }
      return num;
    }
  }
}
