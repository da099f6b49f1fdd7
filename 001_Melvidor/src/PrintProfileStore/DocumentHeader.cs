/*
 * Holds the settings block of a print file in memory and converts it to and from a fixed 127-byte
 * binary layout, optionally followed by one checksum byte. SerializeCore writes the fields in a
 * set order and DeserializeFromBytes reads them back in that same order, so the two must always
 * change together. Deserializing also resolves the stored profile, nozzle, layer thickness,
 * quality and infill ids against the shared configuration catalog, and falls back to placeholder
 * objects when no entry matches. The trailing 40 reserved bytes are shared state: the accessors at
 * the end read and write values inside them, and those values travel with every serialize and
 * deserialize. CopyFrom chains both directions to clone another header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Catalog;
using Crc8Checksum;
using PrintLayout;
using PrinterDefinitions;
using StringResources;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Printers.Enums;

namespace SliceData
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
	/// <summary>
	/// The field order below mirrors the byte layout. Neither constructor sets Quality or Infill,
	/// and SerializeCore calls ToByte on both, so they must be assigned, or filled by
	/// DeserializeFromBytes, before serializing.
	/// </summary>
	public class DocumentHeader
	{
		/// <summary>
		/// Catalog of printers whose nested profiles, nozzles, thicknesses, qualities and infills
		/// DeserializeFromBytes searches; only the parameterless constructor assigns it.
		/// </summary>
		private ConfigurationSet configuration;

		/// <summary>
		/// Stored in the block as at most 16 single-byte characters.
		/// </summary>
		private string profileName;

		private byte formatVersion;

		private byte minorVersion;

		private int bedWidth;

		private int bedDepth;

		private int bedHeight;

		private int travelSpeed;

		private int extruderCount;

		private int headCount;

		private int feedRate;

		private int retractDistance;

		private int purgeLength;

		private int homeOffset;

		private byte fanSpeed;

		private byte bedTemperature;

		private byte infillMode;

		private HardwareVersion hardwareVersion;

		private byte filamentType;

		private byte supportLite;

		private byte versionMajor;

		private byte versionMinor;

		private byte versionPatch;

		private byte versionBuild;

		private byte shellCount;

		private int skirtCount;

		private int brimWidth;

		private int raftHeight;

		private byte supportFlag;

		/// <summary>
		/// The last 40 bytes of the block, offsets 87 to 126. SerializeCore writes whatever array
		/// is here, so a shorter one leaves zeros behind it and a longer one overruns the fixed
		/// 127-byte buffer and throws.
		/// </summary>
		private byte[] padding;

		/// <summary>
		/// Only these two versions make IsCompatibleHardware return true; the default
		/// hardwareVersion set by the constructors is not among them.
		/// </summary>
		private readonly HardwareVersion[] compatibleHardwareVersions;

		public string GetProfileName()
		{
			return profileName;
		}

		public void SetProfileName(string value)
		{
			profileName = value;
		}

		public byte GetFormatVersion()
		{
			return formatVersion;
		}

		public void SetFormatVersion(byte value)
		{
			formatVersion = value;
		}

		public byte GetMinorVersion()
		{
			return minorVersion;
		}

		public void SetMinorVersion(byte value)
		{
			minorVersion = value;
		}

		public int GetBedWidth()
		{
			return bedWidth;
		}

		public void SetBedWidth(int value)
		{
			bedWidth = value;
		}

		public int GetBedDepth()
		{
			return bedDepth;
		}

		public void SetBedDepth(int value)
		{
			bedDepth = value;
		}

		public int GetBedHeight()
		{
			return bedHeight;
		}

		public void SetBedHeight(int value)
		{
			bedHeight = value;
		}

		public int GetTravelSpeed()
		{
			return travelSpeed;
		}

		public void SetTravelSpeed(int value)
		{
			travelSpeed = value;
		}

		public int GetExtruderCount()
		{
			return extruderCount;
		}

		public void SetExtruderCount(int value)
		{
			extruderCount = value;
		}

		public int GetHeadCount()
		{
			return headCount;
		}

		public void SetHeadCount(int value)
		{
			headCount = value;
		}

		public int GetFeedRate()
		{
			return feedRate;
		}

		public void SetFeedRate(int value)
		{
			feedRate = value;
		}

		public int GetRetractDistance()
		{
			return retractDistance;
		}

		public void SetRetractDistance(int value)
		{
			retractDistance = value;
		}

		public int GetPurgeLength()
		{
			return purgeLength;
		}

		public void SetPurgeLength(int value)
		{
			purgeLength = value;
		}

		public int GetHomeOffset()
		{
			return homeOffset;
		}

		public void SetHomeOffset(int value)
		{
			homeOffset = value;
		}

		public byte GetFanSpeed()
		{
			return fanSpeed;
		}

		public void SetFanSpeed(byte value)
		{
			fanSpeed = value;
		}

		public byte GetBedTemperature()
		{
			return bedTemperature;
		}

		public void SetBedTemperature(byte value)
		{
			bedTemperature = value;
		}

		public byte GetInfillMode()
		{
			return infillMode;
		}

		public void SetInfillMode(byte value)
		{
			infillMode = value;
		}

		public HardwareVersion GetHardwareVersion()
		{
			return hardwareVersion;
		}

		public void SetHardwareVersion(HardwareVersion value)
		{
			hardwareVersion = value;
		}

		/// <summary>
		/// The parameterless constructor sets empty-id placeholders here, and DeserializeFromBytes
		/// replaces them with the catalog entries matching the stored ids; ToByte on each supplies
		/// the byte written in its slot.
		/// </summary>
		public IPrintingProfile PrintingProfile { get; set; }

		public INozzleDiameter NozzleDiameter { get; set; }

		public ILayerThickness LayerThickness { get; set; }

		public IQuality Quality { get; set; }

		public IInfill Infill { get; set; }

		public byte GetFilamentType()
		{
			return filamentType;
		}

		public void SetFilamentType(byte value)
		{
			filamentType = value;
		}

		public byte SupportLite
		{
			get
			{
				return supportLite;
			}
			set
			{
				supportLite = value;
			}
		}

		public byte GetVersionMajor()
		{
			return versionMajor;
		}

		public void SetVersionMajor(byte value)
		{
			versionMajor = value;
		}

		public byte GetVersionMinor()
		{
			return versionMinor;
		}

		public void SetVersionMinor(byte value)
		{
			versionMinor = value;
		}

		public byte GetVersionPatch()
		{
			return versionPatch;
		}

		public void SetVersionPatch(byte value)
		{
			versionPatch = value;
		}

		public byte GetVersionBuild()
		{
			return versionBuild;
		}

		public void SetVersionBuild(byte value)
		{
			versionBuild = value;
		}

		public string SoftwareVersion
		{
			get
			{
				// The format string comes from the string table and receives the four version
				// bytes in major, minor, patch, build order.
				return string.Format(StringTable.GetMessage(82956), GetVersionMajor(), GetVersionMinor(), GetVersionPatch(), GetVersionBuild());
			}
			set
			{
				string[] array = value.Split('.');
				SetVersionMajor(byte.Parse(array[0]));
				SetVersionMinor(byte.Parse(array[1]));
				SetVersionPatch(byte.Parse(array[2]));
				SetVersionBuild(byte.Parse(array[3]));
			}
		}

		public byte GetShellCount()
		{
			return shellCount;
		}

		public void SetShellCount(byte value)
		{
			shellCount = value;
		}

		public int GetSkirtCount()
		{
			return skirtCount;
		}

		public void SetSkirtCount(int value)
		{
			skirtCount = value;
		}

		public int GetBrimWidth()
		{
			return brimWidth;
		}

		public void SetBrimWidth(int value)
		{
			brimWidth = value;
		}

		public int GetRaftHeight()
		{
			return raftHeight;
		}

		public void SetRaftHeight(int value)
		{
			raftHeight = value;
		}

		public byte GetSupportFlag()
		{
			return supportFlag;
		}

		public void SetSupportFlag(byte value)
		{
			supportFlag = value;
		}

		public byte[] Padding
		{
			get
			{
				return padding;
			}
			set
			{
				padding = value;
			}
		}

		/// <summary>
		/// Exports five fields as Left from bedWidth, Top from bedDepth, Right from bedHeight,
		/// Bottom from feedRate and Margin from travelSpeed; the PrintDimensions constructor reads
		/// them back with the same mapping.
		/// </summary>
		public PrintDimensions CreateSnapshot()
		{
			return new PrintDimensions
			{
				Left = GetBedWidth(),
				Top = GetBedDepth(),
				Right = GetBedHeight(),
				Bottom = GetFeedRate(),
				Margin = GetTravelSpeed()
			};
		}

		public bool IsCompatibleHardware()
		{
			// Example: a header still on the constructor default returns false, while one
			// deserialized with an M300Plus_V01 byte returns true.
			return Array.IndexOf(compatibleHardwareVersions, GetHardwareVersion()) != -1;
		}

		public DocumentHeader()
		{
			// SerializeCore writes these defaults unchanged unless a setter or a deserialize
			// replaces them.
			profileName = StringTable.GetMessage(36294);
			formatVersion = 1;
			bedWidth = 640;
			bedDepth = 640;
			bedHeight = 800;
			travelSpeed = 960;
			extruderCount = 1;
			headCount = 1;
			feedRate = 791;
			infillMode = 3;
			hardwareVersion = HardwareVersion.M200_V02_TrapezScrew;
			// Exactly 40 bytes, so the serialized block totals 127 bytes.
			padding = new byte[40];
			compatibleHardwareVersions = new HardwareVersion[2]
			{
				HardwareVersion.M200Plus_V01,
				HardwareVersion.M300Plus_V01
			};
			configuration = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance;
			// Placeholders with empty ids give SerializeCore objects to call ToByte on.
			PrintingProfile = new PrintingProfile(string.Empty);
			NozzleDiameter = new NozzleDiameter(string.Empty);
			LayerThickness = new LayerThickness(string.Empty);
		}

		/// <summary>
		/// Starts from the same defaults as the parameterless constructor, then overwrites the five
		/// fields CreateSnapshot exports, so new DocumentHeader(h.CreateSnapshot()) restores those
		/// five; it assigns neither the configuration nor the profile objects.
		/// </summary>
		public DocumentHeader(PrintDimensions dimensions)
		{
			profileName = StringTable.GetMessage(36294);
			formatVersion = 1;
			bedWidth = 640;
			bedDepth = 640;
			bedHeight = 800;
			travelSpeed = 960;
			extruderCount = 1;
			headCount = 1;
			feedRate = 791;
			infillMode = 3;
			hardwareVersion = HardwareVersion.M200_V02_TrapezScrew;
			padding = new byte[40];
			compatibleHardwareVersions = new HardwareVersion[2]
			{
				HardwareVersion.M200Plus_V01,
				HardwareVersion.M300Plus_V01
			};
			SetBedWidth(dimensions.Left);
			SetBedDepth(dimensions.Top);
			SetBedHeight(dimensions.Right);
			SetFeedRate(dimensions.Bottom);
			SetTravelSpeed(dimensions.Margin);
		}

		public byte[] SerializeToBytes(bool save)
		{
			// Passing save true appends a checksum byte, giving 128 bytes instead of 127.
			return SerializeCore(save, null);
		}

		/// <summary>
		/// A non-null layerThicknessOverride replaces only the layer thickness byte at offset 63.
		/// </summary>
		private byte[] SerializeCore(bool save, byte? layerThicknessOverride)
		{
			// Each char is cut to its low byte and only the first 16 are kept, so a 20-character
			// name loses its last four. Shorter names leave zero bytes, which DeserializeFromBytes
			// trims off.
			byte[] nameBytes = new byte[16];
			(from x in profileName
				select (byte)x).Take(16).ToArray().CopyTo(nameBytes, 0);
			// The stream wraps this fixed array and cannot grow, so the writes must total exactly
			// 127 bytes: 16 name, 2 version, ten 4-byte ints, 8 single bytes, 2 more, 4 version
			// bytes, 1 shell count, three 4-byte ints, 2 single bytes and 40 padding.
			byte[] header = new byte[127];
			using (BinaryWriter binaryWriter = new BinaryWriter(new MemoryStream(header, writable: true)))
			{
				binaryWriter.Write(nameBytes);
				binaryWriter.Write(formatVersion);
				binaryWriter.Write(minorVersion);
				binaryWriter.Write(bedWidth);
				binaryWriter.Write(bedDepth);
				binaryWriter.Write(bedHeight);
				binaryWriter.Write(travelSpeed);
				binaryWriter.Write(extruderCount);
				binaryWriter.Write(headCount);
				binaryWriter.Write(feedRate);
				binaryWriter.Write(retractDistance);
				binaryWriter.Write(purgeLength);
				binaryWriter.Write(homeOffset);
				binaryWriter.Write(fanSpeed);
				binaryWriter.Write(bedTemperature);
				binaryWriter.Write(infillMode);
				// Written as one byte, which DeserializeFromBytes casts back to the enum.
				binaryWriter.Write((byte)hardwareVersion);
				// Offsets 62 to 65 hold the profile, thickness, quality and infill ids; the nozzle
				// id is written separately, at offset 86.
				binaryWriter.Write(PrintingProfile.ToByte());
				binaryWriter.Write(layerThicknessOverride ?? LayerThickness.ToByte());
				binaryWriter.Write(Quality.ToByte());
				binaryWriter.Write(Infill.ToByte());
				binaryWriter.Write(filamentType);
				binaryWriter.Write(supportLite);
				binaryWriter.Write(versionMajor);
				binaryWriter.Write(versionMinor);
				binaryWriter.Write(versionPatch);
				binaryWriter.Write(versionBuild);
				binaryWriter.Write(shellCount);
				binaryWriter.Write(skirtCount);
				binaryWriter.Write(brimWidth);
				binaryWriter.Write(raftHeight);
				binaryWriter.Write(supportFlag);
				binaryWriter.Write(NozzleDiameter.ToByte());
				binaryWriter.Write(padding);
			}
			// The checksum covers the 127 bytes and follows them, so ComputeChecksum on an
			// unchanged header equals the last byte of a saved block.
			if (save)
			{
				byte[] headerWithChecksum = new byte[header.Length + 1];
				header.CopyTo(headerWithChecksum, 0);
				headerWithChecksum[header.Length] = Checksum.Compute(header);
				header = headerWithChecksum;
			}
			return header;
		}

		/// <summary>
		/// Reads the layout in SerializeCore's order. The id bytes are kept as decimal strings
		/// because catalog entries are matched by their string Id. A buffer shorter than the fixed
		/// fields throws EndOfStreamException, and a trailing checksum byte is left unread.
		/// </summary>
		public void DeserializeFromBytes(byte[] buffer, bool save, string modelName = null, bool dumpPP = false, string dumpPPId = null, string dumpPPSupportId = null)
		{
			using BinaryReader binaryReader = new BinaryReader(new MemoryStream(buffer));
			// Trailing zeros from short names are removed, so "ABC" padded to 16 bytes reads back
			// as "ABC".
			profileName = new string(binaryReader.ReadBytes(16).Select((byte b) => (char)b).ToArray()).TrimEnd('\0');
			formatVersion = binaryReader.ReadByte();
			minorVersion = binaryReader.ReadByte();
			bedWidth = binaryReader.ReadInt32();
			bedDepth = binaryReader.ReadInt32();
			bedHeight = binaryReader.ReadInt32();
			travelSpeed = binaryReader.ReadInt32();
			extruderCount = binaryReader.ReadInt32();
			headCount = binaryReader.ReadInt32();
			feedRate = binaryReader.ReadInt32();
			retractDistance = binaryReader.ReadInt32();
			purgeLength = binaryReader.ReadInt32();
			homeOffset = binaryReader.ReadInt32();
			fanSpeed = binaryReader.ReadByte();
			bedTemperature = binaryReader.ReadByte();
			infillMode = binaryReader.ReadByte();
			hardwareVersion = (HardwareVersion)binaryReader.ReadByte();
			// save picks the factory that maps the hardware version to a printer definition. When
			// a definition is found, its Model overrides any modelName passed in; if neither is
			// available, Replace below is called on null, so one of them must be present.
			PrinterDefinition printerDefinition = (save ? new ClinicalPrinterFactories.PrinterFactory().CreateFromHardwareVersion(hardwareVersion) : new PrinterFactories.PrinterFactory().CreateFromHardwareVersion(hardwareVersion));
			if (string.IsNullOrWhiteSpace(modelName) && printerDefinition != null)
			{
				modelName = printerDefinition.Model;
			}
			string ppId = binaryReader.ReadByte().ToString();
			// A string-table fragment is stripped from the model name before it is compared with
			// printer names in the catalog.
			string model = (printerDefinition?.Model ?? modelName).Replace(StringTable.GetMessage(14766), string.Empty);
			string ltId = binaryReader.ReadByte().ToString();
			string qId = binaryReader.ReadByte().ToString();
			string iId = binaryReader.ReadByte().ToString();
			filamentType = binaryReader.ReadByte();
			supportLite = binaryReader.ReadByte();
			versionMajor = binaryReader.ReadByte();
			versionMinor = binaryReader.ReadByte();
			versionPatch = binaryReader.ReadByte();
			versionBuild = binaryReader.ReadByte();
			shellCount = binaryReader.ReadByte();
			skirtCount = binaryReader.ReadInt32();
			brimWidth = binaryReader.ReadInt32();
			raftHeight = binaryReader.ReadInt32();
			supportFlag = binaryReader.ReadByte();
			byte nozzleId = binaryReader.ReadByte();
			PrintSettings.SofwareVersionStringToInt(versionMajor + StringTable.GetMessage(2660) + versionMinor + StringTable.GetMessage(2660) + versionPatch + StringTable.GetMessage(2660) + versionBuild);
			PrintSettings.SofwareVersionStringToInt(StringTable.GetMessage(82990));
			// Takes the first profile of the matching printer whose Id, before the first
			// underscore, equals the stored id and whose support variant fits supportFlag. For
			// ppId 3 and supportFlag 1, Id 3_1 with SupportId 1 qualifies, while a plain Id 3
			// qualifies only when supportFlag is 0. Without a match, a placeholder built from the
			// raw id is used.
			PrintingProfile = configuration.Elements.Where((IPrinter e) => e.Name == model).SelectMany((IPrinter p) => p.Elements).FirstOrDefault((IPrintingProfile p) => p.Id.Split('_')[0] == ppId && (ppId == supportFlag.ToString() || p.SupportId == supportFlag.ToString() || (p.Id.Split('_').Length == 1 && supportFlag == 0)))
				?? new PrintingProfile(ppId, string.Empty);
			// Each later lookup searches only inside the previous result, so a parent with no
			// matching child gives placeholders all the way down.
			NozzleDiameter = PrintingProfile.Elements.FirstOrDefault((INozzleDiameter nd) => nd.Id == nozzleId.ToString())
				?? new NozzleDiameter(nozzleId.ToString(), string.Empty);
			LayerThickness = NozzleDiameter.Elements.FirstOrDefault((ILayerThickness lt) => lt.Id == ltId)
				?? new LayerThickness(ltId, string.Empty);
			// When dumpPP is set and dumpPPId is given, the catalog is skipped and the quality is
			// built from the raw id and dumpPPId; infill follows the same rule with
			// dumpPPSupportId.
			Quality = ((!dumpPP || string.IsNullOrWhiteSpace(dumpPPId)) ? (LayerThickness.Elements.FirstOrDefault((IQuality q) => q.Id == qId)
				?? new Quality(qId, string.Empty)) : new Quality(qId, dumpPPId));
			// If the chosen quality has no infills, the infills under every quality of the layer
			// thickness are searched instead, and the first matching id wins.
			IEnumerable<IInfill> source = ((!Quality.Elements.Any()) ? LayerThickness.Elements.SelectMany((IQuality lt) => lt.Elements) : Quality.Elements);
			Infill = (!dumpPP || string.IsNullOrWhiteSpace(dumpPPSupportId)) ? (source.FirstOrDefault((IInfill i) => i.Id == iId)
				?? new Infill(iId, string.Empty)) : new Infill(iId, dumpPPSupportId);
			// Read last because it is last in the layout. A truncated buffer yields fewer than 40
			// bytes, and the padding accessors then throw on offsets past its end.
			padding = binaryReader.ReadBytes(40);
		}

		private bool IsValidChecksum(byte checksum)
		{
			if (checksum != ComputeChecksum())
			{
				return checksum == ComputeChecksumWithLayerThickness((byte)(LayerThickness.ToByte() + 1));
			}
			return true;
		}

		private byte ComputeChecksumWithLayerThickness(byte? layerThicknessOverride)
		{
			return Checksum.Compute(SerializeCore(false, layerThicknessOverride));
		}

		public byte ComputeChecksum()
		{
			// The checksum of the 127-byte block without its checksum byte, the same value
			// SerializeToBytes(true) appends.
			return Checksum.Compute(SerializeToBytes(save: false));
		}

		public override string ToString()
		{
			// Joins one labelled line per field with a string-table separator. Quality and Infill
			// use null-conditional access because a freshly constructed header has neither, and
			// SupportLite shows true for any nonzero byte.
			return string.Join(StringTable.GetMessage(33714), new List<string>
			{
				StringTable.GetMessage(83010) + GetProfileName(),
				StringTable.GetMessage(83054) + GetFormatVersion(),
				StringTable.GetMessage(83098) + GetMinorVersion(),
				StringTable.GetMessage(83142) + GetBedWidth(),
				StringTable.GetMessage(83186) + GetBedDepth(),
				StringTable.GetMessage(83230) + GetBedHeight(),
				StringTable.GetMessage(83274) + GetTravelSpeed(),
				StringTable.GetMessage(83318) + GetExtruderCount(),
				StringTable.GetMessage(83362) + GetHeadCount(),
				StringTable.GetMessage(83406) + GetFeedRate(),
				StringTable.GetMessage(83450) + GetRetractDistance(),
				StringTable.GetMessage(83494) + GetPurgeLength(),
				StringTable.GetMessage(83538) + GetHomeOffset() + StringTable.GetMessage(83582),
				StringTable.GetMessage(83588) + GetFanSpeed(),
				StringTable.GetMessage(83632) + GetBedTemperature(),
				StringTable.GetMessage(83676) + GetInfillMode(),
				StringTable.GetMessage(83720) + GetHardwareVersion(),
				StringTable.GetMessage(83764) + PrintingProfile.Id,
				StringTable.GetMessage(83808) + LayerThickness.Id,
				StringTable.GetMessage(83852) + Quality?.Id,
				StringTable.GetMessage(83896) + Infill?.Id,
				StringTable.GetMessage(83940) + GetFilamentType(),
				StringTable.GetMessage(83984) + (SupportLite != 0),
				StringTable.GetMessage(84028) + SoftwareVersion,
				StringTable.GetMessage(84072) + GetShellCount(),
				StringTable.GetMessage(84116) + GetSkirtCount(),
				StringTable.GetMessage(84160) + GetBrimWidth(),
				StringTable.GetMessage(84204) + GetRaftHeight(),
				StringTable.GetMessage(84248) + GetSupportFlag(),
				StringTable.GetMessage(84292) + Padding.Length + StringTable.GetMessage(84336)
			});
		}

		public void CopyFrom(DocumentHeader machineConfiguration, bool save)
		{
			// Clones through the binary form: the other header is serialized with its checksum and
			// read into this one. Only fields in the 127-byte layout, plus what the catalog
			// lookups resolve, are copied, and save here only picks the printer factory.
			DeserializeFromBytes(machineConfiguration.SerializeToBytes(save: true), save);
		}

		/// <summary>
		/// The Z-code file's own values live in the 40 reserved bytes at the end of the block, so
		/// they are written and read with it: the command count at 0, the print time in seconds at 4,
		/// the start-offset flag at 8, the minimum firmware version (major, minor, patch) at 9 to 11,
		/// and the material and support usage (thousandths) at 12 and 16.
		/// </summary>
		public int GetCommandCount()
		{
			// Reads four padding bytes as one int, which the next SerializeToBytes carries out
			// with the block.
			return BitConverter.ToInt32(padding, 0);
		}

		public void SetCommandCount(int value)
		{
			// GetBytes yields four bytes that overwrite padding 0 to 3; CopyTo throws if padding
			// is shorter than that.
			BitConverter.GetBytes(value).CopyTo(padding, 0);
		}

		public int GetPrintTime()
		{
			return BitConverter.ToInt32(padding, 4);
		}

		public void SetPrintTime(int value)
		{
			BitConverter.GetBytes(value).CopyTo(padding, 4);
		}

		public bool HasStartOffset()
		{
			// Any nonzero byte counts as set. Nothing here writes this byte, so it comes only from
			// deserialized data or a replaced Padding array.
			return padding[8] != 0;
		}

		public byte GetMinFirmwareMajor()
		{
			return padding[9];
		}

		public void SetMinFirmwareMajor(byte value)
		{
			// Single bytes need no conversion; offsets 9 to 11 sit between the print time and
			// material usage fields.
			padding[9] = value;
		}

		public byte GetMinFirmwareMinor()
		{
			return padding[10];
		}

		public void SetMinFirmwareMinor(byte value)
		{
			padding[10] = value;
		}

		public byte GetMinFirmwarePatch()
		{
			return padding[11];
		}

		public void SetMinFirmwarePatch(byte value)
		{
			padding[11] = value;
		}

		public int GetMaterialUsage()
		{
			return BitConverter.ToInt32(padding, 12);
		}

		public void SetMaterialUsage(int value)
		{
			// Material usage occupies padding 12 to 15 and support usage 16 to 19, so these
			// accessors need a padding array of at least 20 bytes.
			BitConverter.GetBytes(value).CopyTo(padding, 12);
		}

		public int GetSupportUsage()
		{
			return BitConverter.ToInt32(padding, 16);
		}

		public void SetSupportUsage(int value)
		{
			BitConverter.GetBytes(value).CopyTo(padding, 16);
		}
	}
}
