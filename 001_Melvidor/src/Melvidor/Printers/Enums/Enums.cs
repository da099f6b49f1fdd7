/*
 * Declares printer enums: hardware version byte codes, printer model ids, Z-code types and resin
 * file formats.
 */
namespace Melvidor.Printers.Enums
{
	/// <summary>
	/// Backed by byte, so every value fits in one byte; the values are sparse, so casting an
	/// arbitrary byte can give an unnamed value.
	/// </summary>
	public enum HardwareVersion : byte
	{
		M200_V01_and_V03_BallScrew = 0x01,
		M200_V02_TrapezScrew = 0x02,
		M120_V01 = 0x0A,
		M300_V01 = 0x14,
		M200Plus_V01 = 0x18,
		Inkspire_V01 = 0x28,
		Inkspire2_V01 = 0x29,
		Inkspire2Clinical_V01 = 0x2A,
		ActiveceraM = 0x31,
		M300Plus_V01 = 0x32,
		M300Dual_V01 = 0x3C,
		Apoller_V01 = 0x46,
		Endureal_V01 = 0x5A,
		CustomResin_V01 = 0xFA,
	}
}

namespace Melvidor.Printers.Enums
{
	/// <summary>
	/// None is -1, 10 is unused, and CustomResin jumps to 250.
	/// </summary>
	public enum PrinterModel
	{
		None = -1,
		M200 = 0,
		Inventure = 1,
		M350 = 2,
		M300PL = 3,
		M300CN = 4,
		M200Plus = 5,
		M300Plus = 6,
		Inkspire = 7,
		M300Dual = 8,
		Apoller = 9,
		Endureal = 11,
		Inkspire2 = 12,
		Inkspire2Clinical = 13,
		ActiveceraM = 14,
		CustomResin = 250,
	}
}

namespace Melvidor.Printers.Enums
{
	/// <summary>
	/// Starts at 1, so the default value 0 has no name; the rest count up to AmCoe as 4.
	/// </summary>
	public enum ZCodeType
	{
		ZCodeX = 1,
		ZCodeX2,
		Zcs3d,
		AmCoe,
	}
}

namespace Melvidor.Printers.Enums
{
	/// <summary>
	/// None is 0, and 1 and 5 have no name.
	/// </summary>
	public enum ResinFileFormat
	{
		None = 0,
		Cws = 2,
		Zip = 3,
		Photon = 4,
		Sl1 = 6,
		Cbddlp = 7,
		ZCodeX2 = 8,
		Zcs3d = 9,
		AmCoe = 10,
	}
}
