using System.Collections.Generic;


namespace BitFlags
{
  /// <summary>
  /// Eight booleans mapped onto one byte; FirstFlag is bit 0 (value 1) and EighthFlag is bit 7
  /// (value 128).
  /// </summary>
  public struct ByteFlags
  {
    public bool FirstFlag;

    public bool SecondFlag;

    public bool ThirdFlag;

    public bool FourthFlag;

    public bool FifthFlag;

    public bool SixthFlag;

    public bool SeventhFlag;

    public bool EighthFlag;
    /// <summary>
    /// Returns 0 to 8; for example, byte 0b0000_0101 gives 2.
    /// </summary>
    public int GetEnabledCount()
    {
      return CountEnabledFlags();
    }

    /// <summary>
    /// Each flag is set when its bit is present, so every byte value from 0 to 255 round-trips
    /// through the byte conversion unchanged.
    /// </summary>
    public ByteFlags(byte value)
    {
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
    /// Every parameter defaults to false, so calling with no arguments gives all flags off, the
    /// same as the byte 0.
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

    /// <summary>
    /// Joins a label for each set flag, in bit order from lowest to highest. With no flags set the
    /// result is an empty string.
    /// </summary>
    public override string ToString()
    {
      // The initial capacity of 5 is only a hint; the list still grows to hold up to eight labels.
      List<string> list = new List<string>(5);
      bool flag = this.FirstFlag;
      bool flag2 = flag;
      bool flag3 = flag2;
      if (flag3)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(28324));
      }
      bool flag4 = this.SecondFlag;
      bool flag5 = flag4;
      bool flag6 = flag5;
      if (flag6)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(28330));
      }
      bool flag7 = this.ThirdFlag;
      bool flag8 = flag7;
      bool flag9 = flag8;
      if (flag9)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32302));
      }
      bool flag10 = this.FourthFlag;
      bool flag11 = flag10;
      bool flag12 = flag11;
      if (flag12)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32308));
      }
      bool flag13 = this.FifthFlag;
      bool flag14 = flag13;
      bool flag15 = flag14;
      if (flag15)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32314));
      }
      bool flag16 = this.SixthFlag;
      bool flag17 = flag16;
      bool flag18 = flag17;
      if (flag18)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32326));
      }
      bool flag19 = this.SeventhFlag;
      bool flag20 = flag19;
      bool flag21 = flag20;
      if (flag21)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32338));
      }
      bool flag22 = this.EighthFlag;
      bool flag23 = flag22;
      bool flag24 = flag23;
      if (flag24)
      {
        list.Add(StringLookup.StringTable.gjoazyZf1pX(32346));
      }
      return string.Join<string>(StringLookup.StringTable.gjoazyZf1pX(20048), list);
    }

    public static implicit operator ByteFlags(byte value)
    {
      return new ByteFlags(value);
    }

    /// <summary>
    /// Packs the flags in the same bit order the byte constructor reads them, so the two
    /// conversions are inverses.
    /// </summary>
    public static implicit operator byte(ByteFlags flags)
    {
      byte b = 0;
      bool flag = flags.FirstFlag;
      bool flag2 = flag;
      bool flag3 = flag2;
      if (flag3)
      {
        b |= 1;
      }
      bool flag4 = flags.SecondFlag;
      bool flag5 = flag4;
      bool flag6 = flag5;
      if (flag6)
      {
        b |= 2;
      }
      bool flag7 = flags.ThirdFlag;
      bool flag8 = flag7;
      bool flag9 = flag8;
      if (flag9)
      {
        b |= 4;
      }
      bool flag10 = flags.FourthFlag;
      bool flag11 = flag10;
      bool flag12 = flag11;
      if (flag12)
      {
        b |= 8;
      }
      bool flag13 = flags.FifthFlag;
      bool flag14 = flag13;
      bool flag15 = flag14;
      if (flag15)
      {
        b |= 16;
      }
      bool flag16 = flags.SixthFlag;
      bool flag17 = flag16;
      bool flag18 = flag17;
      if (flag18)
      {
        b |= 32;
      }
      bool flag19 = flags.SeventhFlag;
      bool flag20 = flag19;
      bool flag21 = flag20;
      if (flag21)
      {
        b |= 64;
      }
      bool flag22 = flags.EighthFlag;
      bool flag23 = flag22;
      bool flag24 = flag23;
      if (flag24)
      {
        b |= 128;
      }
      return b;
    }

    private int CountEnabledFlags()
    {
      int num = 0;
      bool flag = this.FirstFlag;
      bool flag2 = flag;
      bool flag3 = flag2;
      if (flag3)
      {
        num++;
      }
      bool flag4 = this.SecondFlag;
      bool flag5 = flag4;
      bool flag6 = flag5;
      if (flag6)
      {
        num++;
      }
      bool flag7 = this.ThirdFlag;
      bool flag8 = flag7;
      bool flag9 = flag8;
      if (flag9)
      {
        num++;
      }
      bool flag10 = this.FourthFlag;
      bool flag11 = flag10;
      bool flag12 = flag11;
      if (flag12)
      {
        num++;
      }
      bool flag13 = this.FifthFlag;
      bool flag14 = flag13;
      bool flag15 = flag14;
      if (flag15)
      {
        num++;
      }
      bool flag16 = this.SixthFlag;
      bool flag17 = flag16;
      bool flag18 = flag17;
      if (flag18)
      {
        num++;
      }
      bool flag19 = this.SeventhFlag;
      bool flag20 = flag19;
      bool flag21 = flag20;
      if (flag21)
      {
        num++;
      }
      bool flag22 = this.EighthFlag;
      bool flag23 = flag22;
      bool flag24 = flag23;
      if (flag24)
      {
        num++;
      }
      return num;
    }
  }
}
