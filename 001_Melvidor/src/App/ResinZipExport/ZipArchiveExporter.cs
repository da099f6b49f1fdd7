/*
 * Exports a sliced resin job as a zip archive. Each layer gets its own compressed entry holding
 * that layer's first data array, and a text manifest entry with timing, layer height, material and
 * layer-count values follows them. Entry names and manifest keys come from the string table, and
 * the archive's file name without extension prefixes every layer entry. The class implements the
 * same exporter interface as the binary exporter, but IsSaving returns false and SplitBytes does
 * no splitting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Operations;
using ModelDisplay;
using StringResources;
using Printing.Models;
using Melvidor.Configuration;
using Melvidor.ZCode.Implementation.Calculators;
using ResinExport;
using LayerFormat;
using LayerSerialization;
using ByteCommands;
using PairCommands;
using BufferCommands;

namespace App.ResinZipExport
{
    public class ZipArchiveExporter : IResinExporter
    {
        public bool IsSaving()
        {
            return false;
        }

        /// <summary>
        /// Returns null instead of split data.
        /// </summary>
        public byte[][] SplitBytes(byte[] layerData, int antiAliasingLevel)
        {
            return null;
        }

        /// <summary>
        /// Creates or overwrites the file at path and returns false on any exception, which can
        /// leave a partial archive behind. Only index 0 of each operation's data is written, so
        /// anti-aliasing samples beyond the first are not stored.
        /// </summary>
        public bool Save(string path, List<Operation> resinLayersBitmaps,
            LayerRecord[] resinLayers,
            ResinConfiguration resinConfiguration,
            PrinterBase printer,
            ModelDisplayInfo modelDisplayInfo)
        {
            try
            {
                using (var fs = new FileStream(path, FileMode.Create))
                {
                    using (var archive = new ZipArchive(fs, ZipArchiveMode.Create))
                    {
                        var fileName = Path.GetFileNameWithoutExtension(path);
                        for (var i = 0; i < resinLayersBitmaps.Count; i++)
                        {
                            var layer = resinLayersBitmaps[i];
                            // The entry name joins the archive name, the layer index formatted
                            // with a string-table format and a string-table suffix.
                            var entry = archive.CreateEntry(fileName + $"{i.ToString(StringTable.GetMessage(69590))}{StringTable.GetMessage(13422)}", CompressionLevel.Optimal);

                            // In Create mode, ZipArchive allows only one entry stream open at a
                            // time, so this using closes each entry before the next CreateEntry.
                            using (var es = entry.Open())
                            {
                                // A kind other than the three listed leaves an empty entry.
                                switch (layer.Kind())
                                {
                                    case LayerKind.Model:
                                        es.Write(((ByteOperation)layer).Data()[0], 0, ((ByteOperation)layer).Data()[0].Length);
                                        break;

                                    case LayerKind.ModelAndSupport:
                                        es.Write(((PairOperation)layer).FirstData()[0], 0, ((PairOperation)layer).FirstData()[0].Length);
                                        break;

                                    case LayerKind.Support:
                                        es.Write(((BufferOperation) layer).Payload()[0], 0,
                                            ((BufferOperation) layer).Payload()[0].Length);
                                        break;
                                }
                            }
                        }

                        // The manifest is created after all layer entries, so it ends up last in
                        // the archive.
                        var manifestEntry = archive.CreateEntry(StringTable.GetMessage(91670), CompressionLevel.Optimal);

                        using (var es = manifestEntry.Open())
                        {
                            // Disposing the StreamWriter flushes its text into the entry before
                            // the entry stream closes. The archive writes its central directory
                            // when the outer using disposes it.
                            using (var sw = new StreamWriter(es))
                            {
                                sw.WriteLine(StringTable.GetMessage(91694));
                                sw.WriteLine(StringTable.GetMessage(91726) + fileName);
                                sw.WriteLine(StringTable.GetMessage(91748) + (resinConfiguration.LayerDisplayTime / 1000).ToString(StringTable.GetMessage(91772)));
                                sw.WriteLine(StringTable.GetMessage(91780) + (resinConfiguration.FirstLayerDisplayTime / 1000).ToString(StringTable.GetMessage(91772)));
                                sw.WriteLine(StringTable.GetMessage(91814) + resinConfiguration.NumberOfFirstLayers.ToString());
                                sw.WriteLine(StringTable.GetMessage(91838) + resinConfiguration.SliceThickness.ToString(StringTable.GetMessage(91772)));
                                // The material value comes from the first filament setting of the
                                // last display layer; an empty layer list or empty settings
                                // throws, and Save returns false.
                                sw.WriteLine(
                                    StringTable.GetMessage(91870) +
                                    modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFilamentSettings().First().Value.GetCoefficient3()
                                        .ToString(StringTable.GetMessage(91772)));
                                sw.WriteLine(StringTable.GetMessage(91904));
                                sw.WriteLine(StringTable.GetMessage(91930) + resinLayersBitmaps.Count.ToString());
                            }
                        }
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
