/*
 * Writes sliced resin layers into a zip archive, groups LZ literal and match output into runs,
 * accumulates resin volume for the filament-usage calculation, and models the update catalog read
 * from JSON. ResinFileExporter.Save pulls each layer's encoded bytes by block kind, then adds one
 * text entry built from the resin configuration and the model's usage totals. LzSegmentList keeps
 * its state in reused arrays and counters, so each pass must start with Prepare or ResetState,
 * then call AddLiteral or AddMatch, and end by reading segments through GetFirstSegment and
 * NextSegment. The remaining interfaces declare the decoding, printer-storage and binary-record
 * contracts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ResinExport
{
    /// <summary>
    /// Satisfies ILayerDecoder only nominally: it reports no RLE compression and decodes nothing,
    /// since its real work is Save.
    /// </summary>
    public class ResinFileExporter : LayerDecoding.ILayerDecoder
    {
        public bool HasRleCompression()
        {
            return false;
        }

        public byte[][] DecodeLayers(byte[] data, int count)
        {
            return null;
        }

        /// <summary>
        /// Returns true only when every entry was written. Any exception is swallowed and gives
        /// false, which includes an empty layer list in modelDisplayInfo (index Count - 1 is out of
        /// range) and a last layer with no filament usage (First throws). FileMode.Create truncates
        /// an existing file, so a failure can leave a partial archive at path.
        /// </summary>
        public bool Save(string path, List<ImageBlock> resinLayersBitmaps, Layer[] resinLayers, Melvidor.Configuration.ResinConfiguration resinConfiguration, Printer printer, ModelDisplayInfo modelDisplayInfo)
        {
            try
            {
                using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create))
                using (System.IO.Compression.ZipArchive zipArchive = new System.IO.Compression.ZipArchive(fileStream, System.IO.Compression.ZipArchiveMode.Create))
                {
                    // The base name prefixes each layer entry and also goes into the text entry,
                    // so layers are named after the output file.
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(path);

                    // Entries are added in list order, so entry index i matches layer i.
                    for (int i = 0; i < resinLayersBitmaps.Count; i++)
                    {
                        ImageBlock bitmap = resinLayersBitmaps[i];
                        // Each entry stream is disposed before the next CreateEntry, because a
                        // ZipArchive in Create mode allows only one open entry at a time. Entries
                        // are stored without compression.
                        using (System.IO.Stream strm = zipArchive.CreateEntry(fileName + string.Format(GCodeResources.GCodeTemplates.GetString(96036), i), System.IO.Compression.CompressionLevel.NoCompression).Open())
                        {
                            // Only the first array returned by GetEncodedData is written. A block
                            // kind outside these three cases leaves an empty entry.
                            switch (bitmap.GetBlockKind())
                            {
                                case ImageBlockKind.Type1bpp:
                                    strm.Write((bitmap as ImageBlockV1).GetEncodedData()[0], 0, (bitmap as ImageBlockV1).GetEncodedData()[0].Length);
                                    break;
                                case ImageBlockKind.Type3bpp:
                                    strm.Write((bitmap as ImageBlockV2).GetEncodedData()[0], 0, (bitmap as ImageBlockV2).GetEncodedData()[0].Length);
                                    break;
                                case ImageBlockKind.Type7bpp:
                                    strm.Write((bitmap as ImageBlockV3).GetEncodedData()[0], 0, (bitmap as ImageBlockV3).GetEncodedData()[0].Length);
                                    break;
                            }
                        }
                    }
                    // The text entry is written after all layer entries, so its layer count equals
                    // the number of layer entries above.
                    using (System.IO.Stream jcodesServiceStream = zipArchive.CreateEntry(GCodeResources.GCodeTemplates.GetString(96066), System.IO.Compression.CompressionLevel.NoCompression).Open())
                    using (System.IO.StreamWriter jcodesServiceStreamWriter = new System.IO.StreamWriter(jcodesServiceStream))
                    {
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96090));
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96122) + fileName);
                        // Both display times are divided by 1000 before formatting, which puts
                        // them in a unit a thousand times larger than the configuration's.
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96144) + (resinConfiguration.LayerDisplayTime / 1000).ToString(GCodeResources.GCodeTemplates.GetString(96168)));
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96176) + (resinConfiguration.FirstLayerDisplayTime / 1000).ToString(GCodeResources.GCodeTemplates.GetString(96168)));
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96210) + resinConfiguration.NumberOfFirstLayers.ToString());
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96234) + resinConfiguration.SliceThickness.ToString(GCodeResources.GCodeTemplates.GetString(96168)));
                        // Takes the cumulative total from the first usage entry of the last layer,
                        // which is the model-wide amount if totals accumulate layer by layer.
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96266) + modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFilamentUsages().First().Value.GetTotalAmount().ToString(GCodeResources.GCodeTemplates.GetString(96168)));
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96300));
                        jcodesServiceStreamWriter.WriteLine(GCodeResources.GCodeTemplates.GetString(96326) + resinLayersBitmaps.Count.ToString());
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

namespace LzCompression
{
    /// <summary>
    /// Collects a sequence of literal bytes and back-references as runs. A positive Length marks a
    /// literal run whose bytes start at Offset in literalBytes. A negative Length marks a match run
    /// whose length is -Length and whose distance byte is stored at Offset. Slot 0 is a
    /// placeholder, and real segments occupy 1 through segmentCount.
    /// </summary>
    public class LzSegmentList
    {
        /// <summary>
        /// Last input position covered by the previous add. The large start value keeps position ==
        /// lastPosition + 1 from being true on the first add.
        /// </summary>
        private int lastPosition;

        /// <summary>
        /// Set and read only through the accessors; Prepare and ResetState leave it unchanged.
        /// </summary>
        private int outputLength;

        /// <summary>
        /// Shared buffer holding both literal bytes and match distance bytes, indexed by
        /// literalCount.
        /// </summary>
        private byte[] literalBytes;

        private int literalCount;

        private LzSegment[] segments;

        private int segmentCount;

        /// <summary>
        /// Cursor for NextSegment, positioned by GetFirstSegment.
        /// </summary>
        private int readIndex;

        public LzSegmentList()
        {
            lastPosition = 2147483632;
            literalBytes = new byte[1000];
            segments = new LzSegment[1000];
        }

        /// <summary>
        /// Each add uses at most one literal slot and one segment slot, and segments start at index
        /// 1. Sizing to end - start + 3 therefore leaves room for the span plus the placeholder.
        /// The buffers only grow, and they are reused when they are already large enough.
        /// </summary>
        public void Prepare(int start, int end)
        {
            int num = end - start + 3;
            if (num > segments.Length)
            {
                segments = new LzSegment[num];
                literalBytes = new byte[num];
            }
            lastPosition = 2147483632;
            literalCount = 0;
            segmentCount = 0;
            // Zeroing the placeholder's Length makes the first AddLiteral or AddMatch open a new
            // segment instead of extending slot 0.
            segments[segmentCount].Length = 0;
        }

        /// <summary>
        /// Extends the current segment only when it is a literal run and position directly follows
        /// the last one. Otherwise it opens a new segment. Example: AddLiteral(10, 'a') then
        /// AddLiteral(11, 'b') gives segment 1 with Offset 0, Position 10 and Length 2.
        /// </summary>
        public void AddLiteral(int position, int value)
        {
            literalBytes[literalCount] = (byte)value;
            if (position == lastPosition + 1 && segments[segmentCount].Length > 0)
            {
                segments[segmentCount].Length++;
            }
            else
            {
                segmentCount++;
                segments[segmentCount].Offset = literalCount;
                // Position is narrowed to short, so it only holds exactly for values in the short
                // range.
                segments[segmentCount].Position = (short)position;
                segments[segmentCount].Length = 1;
            }
            lastPosition = position;
            literalCount++;
        }

        /// <summary>
        /// Extends the current match run when it directly follows it and its stored distance byte
        /// equals distance. Continuing the example, AddMatch(12, 4, 3) cannot extend the literal
        /// run, so it opens segment 2 with Offset 2, Position 12 and Length -4, and sets
        /// lastPosition to 15. A following AddMatch(16, 2, 3) then makes Length -6.
        /// </summary>
        public void AddMatch(int position, int length, int distance)
        {
            if (position == lastPosition + 1 && segments[segmentCount].Length < 0 && distance == literalBytes[segments[segmentCount].Offset])
            {
                segments[segmentCount].Length -= (short)length;
            }
            else
            {
                // Only the low byte of distance is stored, and later adds compare against that
                // byte.
                literalBytes[literalCount] = (byte)distance;
                segmentCount++;
                ref LzSegment reference = ref segments[segmentCount];
                reference.Offset = literalCount++;
                segments[segmentCount].Position = (short)position;
                segments[segmentCount].Length = (short)(-length);
            }
            // Points at the last position the match covers, so the next add continues the run only
            // if it starts right after it.
            lastPosition = position + length - 1;
        }

        public void SetOutputLength(int length)
        {
            outputLength = length;
        }

        /// <summary>
        /// Same reset as Prepare but without resizing, for reuse when the buffers are known to fit.
        /// </summary>
        public void ResetState()
        {
            lastPosition = 2147483632;
            literalCount = 0;
            segmentCount = 0;
            segments[segmentCount].Length = 0;
        }

        public int GetOutputLength()
        {
            return outputLength;
        }

        /// <summary>
        /// Equals the index of the last segment, because slot 0 is never counted.
        /// </summary>
        public int GetSegmentCount()
        {
            return segmentCount;
        }

        /// <summary>
        /// Must be called before NextSegment. It skips the placeholder and makes the next
        /// NextSegment call return segment 2. Callers bound the reads with GetSegmentCount.
        /// </summary>
        public LzSegment GetFirstSegment()
        {
            readIndex = 2;
            return segments[1];
        }

        public LzSegment NextSegment()
        {
            readIndex++;
            return segments[readIndex - 1];
        }

        /// <summary>
        /// Returns the internal buffer itself, which is only meaningful up to the offsets the
        /// segments reference, and later adds overwrite it.
        /// </summary>
        public byte[] GetLiteralBytes()
        {
            return literalBytes;
        }
    }
}

namespace FilamentUsage
{
    /// <summary>
    /// Supports a single filament type and has no reserve or waste. Its used volume is the running
    /// sum passed in through AddUsage.
    /// </summary>
    public class FilamentUsageCalculator : FilamentUsageCalculatorBase
    {
        private double usedVolume;

        protected override IEnumerable<Melvidor.ZCode.Implementation.Calculators.FilamentType> GetSupportedFilaments()
        {
            // An array of length one holds the enum's default value, so the one supported type is
            // the zero value.
            return new Melvidor.ZCode.Implementation.Calculators.FilamentType[1];
        }

        protected override double GetFilamentDensity(Melvidor.ZCode.Implementation.Calculators.FilamentType a)
        {
            // Gives a density of 1000 for the zero type and 0 for any other, which zeroes any mass
            // derived for unsupported types.
            if (a != 0)
            {
                return 0.0;
            }
            return 1000.0;
        }

        protected override double GetUsedVolume(Melvidor.ZCode.Implementation.Calculators.FilamentType a)
        {
            return usedVolume;
        }

        protected override double GetReservedAmount(Melvidor.ZCode.Implementation.Calculators.FilamentType a)
        {
            return 0.0;
        }

        protected override double GetWasteAmount(Melvidor.ZCode.Implementation.Calculators.FilamentType a)
        {
            return 0.0;
        }

        public override void AddUsage(double a, double b)
        {
            // The product a * b is scaled down by 1e17 in total. For example, a = 2e7 and b = 5e7
            // gives 1e15 / 1e17 = 0.01 added.
            usedVolume += a * b / 10000000.0 / 10000000.0 / 1000.0;
        }
    }
}

namespace UpdateService
{
    public partial class UpdateCatalog
    {
        /// <summary>
        /// Starts with an empty map, so a catalog missing "updates" in JSON still has a non-null
        /// dictionary.
        /// </summary>
        public UpdateCatalog()
        {
            updates = new Dictionary<Melvidor.API.Enums.UpdateType, UpdateModels.UpdateRelease>();
        }

        [global::Newtonsoft.Json.JsonProperty("updates")]
        public Dictionary<Melvidor.API.Enums.UpdateType, UpdateModels.UpdateRelease> Updates
        {
            get
            {
                return updates;
            }
            set
            {
                updates = value;
            }
        }

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException when there is no Stable entry, and ?.
        /// returns null only when the entry exists but its value is null. The two methods below
        /// behave the same way.
        /// </summary>
        public string GetStableBugReportUrl()
        {
            return Updates[Melvidor.API.Enums.UpdateType.Stable]?.ReportABugUrl;
        }

        public string GetStableFeatureRequestUrl()
        {
            return Updates[Melvidor.API.Enums.UpdateType.Stable]?.RequestFeatureUrl;
        }

        public string GetStableManualUrl()
        {
            return Updates[Melvidor.API.Enums.UpdateType.Stable]?.ManualUrl;
        }
    }
}

namespace UpdateModels
{
    public partial class UpdateRelease
    {
        private string reportABugUrl;

        private string manualUrl;

        private string requestFeatureUrl;

        private string version;

        private string macInstallerLink;

        private string windowsInstallerLink;

        private DateTime dateAdded;

        private bool isActive;

        private bool isEnabled;

        /// <summary>
        /// isEnabled defaults to true. It has no JsonProperty and is reached only through methods,
        /// so it keeps this value after deserialization unless SetIsEnabled is called.
        /// </summary>
        public UpdateRelease()
        {
            banners = new Dictionary<Melvidor.API.Enums.BannerType, Banner>();
            isEnabled = true;
        }

        [global::Newtonsoft.Json.JsonProperty("reportABugUrl")]
        public string ReportABugUrl
        {
            get
            {
                return reportABugUrl;
            }
            set
            {
                reportABugUrl = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("manualUrl")]
        public string ManualUrl
        {
            get
            {
                return manualUrl;
            }
            set
            {
                manualUrl = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("requestFeatureUrl")]
        public string RequestFeatureUrl
        {
            get
            {
                return requestFeatureUrl;
            }
            set
            {
                requestFeatureUrl = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("banners")]
        public Dictionary<Melvidor.API.Enums.BannerType, Banner> Banners
        {
            get
            {
                return banners;
            }
            set
            {
                banners = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("version")]
        public string Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("macInstallerLink")]
        public string MacInstallerLink
        {
            get
            {
                return macInstallerLink;
            }
            set
            {
                macInstallerLink = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("windowsInstallerLink")]
        public string WindowsInstallerLink
        {
            get
            {
                return windowsInstallerLink;
            }
            set
            {
                windowsInstallerLink = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("dateAdded")]
        public DateTime DateAdded
        {
            get
            {
                return dateAdded;
            }
            set
            {
                dateAdded = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("isActive")]
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }

        [global::Newtonsoft.Json.JsonProperty("updateTexts")]
        public Dictionary<string, UpdateText> UpdateTexts
        {
            get
            {
                return updateTexts;
            }
            set
            {
                updateTexts = value;
            }
        }

        public bool GetIsEnabled()
        {
            return isEnabled;
        }

        public void SetIsEnabled(bool value)
        {
            isEnabled = value;
        }
    }
}

namespace LayerDecoding
{
        /// <summary>
        /// Exposes whether layer data uses RLE and a way to split it into per-layer byte arrays.
        /// </summary>
        public interface ILayerDecoder
    {
        bool HasRleCompression();

        byte[][] DecodeLayers(byte[] data, int count);
    }

}

namespace PrinterStorage
{
    /// <summary>
    /// Loads and stores the collection of custom printers as a pair of inverse operations.
    /// </summary>
    public interface ICustomPrinterStore
    {
        Melvidor.Printers.Implementation.CustomPrinters Deserialize();

        void Serialize(Melvidor.Printers.Implementation.CustomPrinters resinPrinters);
    }

}

namespace BinaryRecords
{
    /// <summary>
    /// A record that round-trips through a byte array: FromBytes reports success as a bool, and
    /// ToBytes takes an option flag. ConvertRecord produces a GCodeLine from a printer entry.
    /// </summary>
    public interface IBinaryRecord
    {
        byte GetFlags();

        string GetLabel();

        bool IsValid();

        byte[] ToBytes(bool option);

        bool FromBytes(byte[] data);

        byte GetKind();

        byte EncodeFlags(bool enabled, bool option);

        GCodeLine ConvertRecord(PrinterEntry entry, bool option);
    }

}
