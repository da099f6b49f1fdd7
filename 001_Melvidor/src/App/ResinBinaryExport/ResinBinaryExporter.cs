/*
 * Writes a sliced resin print job to a single binary file in this order: a fixed-layout header,
 * two preview images read from assembly resources, a print-parameter block, a table of per-layer
 * definitions, then the raw layer data. Save computes every offset in advance from the preview
 * lengths and the layer data lengths, so the header, table and data must be written in exactly the
 * order shown. SplitBytes is a separate helper that turns one grayscale layer into a
 * run-length-encoded bitmap for each anti-aliasing level. Save does not call it; it reads one data
 * array per level from each layer operation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Operations;
using Melvidor.Configuration;
using Melvidor.ZCode.Implementation.Calculators;
using Printing.Models;
using ModelDisplay;
using StringResources;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using ResinExport;
using LayerFormat;
using LayerSerialization;
using ByteCommands;
using PairCommands;
using BufferCommands;

namespace App.ResinBinaryExport
{
    public class ResinBinaryExporter : IResinExporter
    {
        public bool IsSaving()
        {
            return true;
        }

        /// <summary>
        /// Builds one run-length-encoded bitmap per anti-aliasing level from a grayscale layer.
        /// Level i keeps pixels at or above the threshold 256*(i+1)/(levels+1), so higher levels
        /// keep only brighter pixels. Each output byte holds the pixel state in bit 7 and a run
        /// length of 1 to 125 in the low bits. Empty input yields an empty array for every level.
        /// </summary>
        public byte[][] SplitBytes(byte[] layerData, int antiAliasingLevel)
        {
            var result = new byte[antiAliasingLevel][];

            for (var i = 0; i < antiAliasingLevel; i++)
            {
                var ms = new MemoryStream();
                // With 4 levels the thresholds are 51, 102, 154 and 205 (from 51.2, 102.4, 153.6
                // and 204.8, rounded by Convert.ToByte). With one level the threshold is 128.
                var px = Convert.ToByte(256d*(i + 1)/(antiAliasingLevel + 1));
                // leaveOpen true keeps the MemoryStream usable for ToArray after the writer is
                // disposed; the stream itself is disposed after the copy.
                using (var bw = new BinaryWriter(ms, System.Text.Encoding.UTF8, true))
                {
                    // -1 means no run has started yet, so the first pixel sets the state of the
                    // first run.
                    var existingPx = -1;
                    var counter = 0;
                    for (var nPx = 0; nPx < layerData.Length; nPx++)
                    {
                        var write = layerData[nPx] >= px ? 1 : 0;

                        if (existingPx == -1)
                        {
                            existingPx = write;
                        }

                        // Runs are capped at 125 so the count fits beside the state bit. For
                        // example, 300 lit pixels become the bytes 253, 253 and 178 (0x80 plus
                        // 125, 125 and 50).
                        if ((write == existingPx)
                            && counter < 125)
                        {
                            counter++;
                        }
                        else
                        {
                            // Writes out the finished run and starts a new one with the current
                            // pixel already counted.
                            bw.Write((byte)((existingPx << 7) + counter));
                            existingPx = write;
                            counter = 1;
                        }

                        // The last run is never written by the else branch, so it is written here.
                        // If the last pixel started a new run, the previous run was written above
                        // and this writes the new run with count 1.
                        if (nPx == layerData.Length - 1)
                        {
                            bw.Write((byte)((write << 7) + counter));
                        }
                    }
                }

                result[i] = ms.ToArray();
                ms.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Creates or overwrites the file at path and returns false on any exception instead of
        /// throwing, which can leave a truncated file behind. Needs modelDisplayInfo to hold at
        /// least one layer with a filament setting, and needs every operation to hold one data
        /// array per anti-aliasing sample.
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
                    using (var bw = new BinaryWriter(fs))
                    {
                        var previewSmallImage = new byte[] { };
                        var previewLargeImage = new byte[] { };

                        // A missing resource leaves that preview empty; the offsets below then
                        // shrink by its length and its size field records zero.
                        using (var previewSmallImageStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.GetMessage(91356)))
                        {
                            if (previewSmallImageStream != null)
                            {
                                previewSmallImage = new byte[previewSmallImageStream.Length];
                                previewSmallImageStream.Read(previewSmallImage, 0, previewSmallImage.Length);
                            }
                        }

                        using (var previewBigImageStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.GetMessage(91514)))
                        {
                            if (previewBigImageStream != null)
                            {
                                previewLargeImage = new byte[previewBigImageStream.Length];
                                previewBigImageStream.Read(previewLargeImage, 0, previewLargeImage.Length);
                            }
                        }

                        // With anti-aliasing off, one sample per layer is written and only index 0
                        // of each layer's data is used.
                        var antiAliasing = resinConfiguration.AntiAliasing ? resinConfiguration.AntiAliasingLevel : 1;

                        bw.Write(318570521u); // Magic number 0x12FD0019
                        bw.Write(2u); // File version
                        bw.Write((float)printer.ResinExposure().PlatformWidth); // Resolution X
                        bw.Write((float)printer.ResinExposure().PlatformDepth); // Resolution Y
                        bw.Write((float)printer.ResinExposure().PlatformHeight); // Resolution Z

                        bw.Write(new byte[12]); // Reserved

                        bw.Write(resinConfiguration.SliceThickness); // Layer Height
                        bw.Write(resinConfiguration.LayerDisplayTime/1000f); // Layer Exposure Time
                        bw.Write(resinConfiguration.FirstLayerDisplayTime/1000f); // Layer Bottom Exposure Time
                        bw.Write(resinConfiguration.LayerBlankingTime/1000f); // Layer Off time - pause before exposing the next layer (in sec)
                        bw.Write(resinConfiguration.NumberOfFirstLayers); // Number of bottom layers

                        bw.Write(printer.ResinExposure().Width); // X-Resolution
                        bw.Write(printer.ResinExposure().Height); // Y-Resolution
                        // The header adds up to 112 bytes before the first preview block only if
                        // every field so far takes four bytes. The fixed offsets 144, 176 and 236
                        // rest on the same count (the two gray shorts take two bytes each), so
                        // changing a field's type or adding a field shifts every offset.
                        bw.Write(112); // Preview Offset

                        bw.Write(236 + previewSmallImage.Length + previewLargeImage.Length); // Layer Definitions Offset
                        bw.Write(resinLayersBitmaps.Count); // Total layers count

                        bw.Write(144 + previewSmallImage.Length); // Second Preview Offset
                        // Print time comes from the last display layer; an empty layer list throws
                        // here and makes Save return false.
                        bw.Write((int)modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count-1].GetFeedRate()); // Print Time
                        bw.Write(1);

                            // The small preview block is 32 bytes plus its image S, and the large
                            // one the same plus L, so the parameters start at 176 + S + L. Their
                            // 60 bytes end at 236 + S + L, the layer definitions offset written
                            // above.
                            bw.Write(176 + previewSmallImage.Length + previewLargeImage.Length); // Print Parameters Offset
                            bw.Write(60); // Print Parameters Size
                            bw.Write(antiAliasing); // AA Samples

                            bw.Write((short)255); // Background Gray Color
                            bw.Write((short)255); // Fill Gray Color

                            bw.Write(new byte[12]); // Reserved

                            bw.Write(600); // Preview Resolution X
                            bw.Write(300); // Preview Resolution Y

                            // Dimensions, offset and size take 16 bytes and the reserved area
                            // another 16, so the small image lands at 112 + 32 = 144.
                            bw.Write(144); // Preview Image Offset
                            bw.Write(previewSmallImage.Length); // Preview Image Size

                            bw.Write(new byte[16]); // Reserved

                            bw.Write(previewSmallImage); // Preview Small Image

                            bw.Write(200); // Preview Resolution X
                            bw.Write(100); // Preview Resolution Y

                            bw.Write(176 + previewSmallImage.Length); // Preview Image Offset (Big)
                            bw.Write(previewLargeImage.Length); // Size of Preview (Big)

                            bw.Write(new byte[16]); // Reserved

                            bw.Write(previewLargeImage); //Preview Large Image

                        bw.Write((float)resinConfiguration.LiftDistance); // Lift Height
                        bw.Write((float)resinConfiguration.ZLiftFeedRate); // Lift Speed
                        bw.Write((float)resinConfiguration.LiftDistance); // Lift Height Top
                        bw.Write((float)resinConfiguration.ZLiftFeedRate); // Lift Speed Top
                        bw.Write((float)resinConfiguration.ZLiftRetractRate); // Retract Speed

                        // Density and cost both come from the first filament setting of the last
                        // display layer.
                        bw.Write((float)(modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFilamentSettings().First().Value.GetCoefficient3())); // Resin density - Used to calculate material used
                        bw.Write((float)(modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFilamentSettings().First().Value.GetCoefficient2())); // Resin cost - Used to calculate cost of building model
                        bw.Write((float)(0.0)); // Volume

                        bw.Write((float)(resinConfiguration.LayerBlankingTime/1000f)); // Layer off time
                        bw.Write((float)(resinConfiguration.LayerBlankingTime / 1000f)); // Layer off time (Bottom)

                        bw.Write(resinConfiguration.NumberOfFirstLayers); // Bottom layer count

                        bw.Write(new byte[16]); // Reserved

                        // Layer data starts after the definitions table, which holds 36 bytes for
                        // each layer and sample (five four-byte fields plus 16 reserved). Example:
                        // 10 layers, 2 samples and previews of 1000 and 3000 bytes give 236 + 4000
                        // + 720 = 4956.
                        var offset = 236 + previewSmallImage.Length + previewLargeImage.Length + 36 * resinLayersBitmaps.Count * antiAliasing;
                        var antiAliasingLength = new int[resinLayersBitmaps.Count, antiAliasing];
                        var antiAliasingPosition = new int[resinLayersBitmaps.Count, antiAliasing];
                        // Positions are assigned layer by layer, with the samples inside each
                        // layer, matching the order the final loop writes the data. Example: with
                        // lengths 10, 12 and 8 for layer 0 sample 0, layer 0 sample 1 and layer 1
                        // sample 0, the positions are base, base + 10 and base + 22.
                        for (var index = 0; index < resinLayersBitmaps.Count; index++)
                        {
                            var layer = resinLayersBitmaps[index];
                            for (var a = 0; a < antiAliasing; a++)
                            {
                                var layerDataLength = 0;
                                // A kind not listed here keeps length 0 and the final loop writes
                                // nothing for it, so its entry points at the next data with zero
                                // length.
                                switch (layer.Kind())
                                {
                                    case LayerKind.Model:
                                        layerDataLength = ((ByteOperation)layer).Data()[a].Length;
                                        break;

                                    case LayerKind.ModelAndSupport:
                                        layerDataLength = ((PairOperation) layer).FirstData()[a].Length;
                                        break;

                                    case LayerKind.Support:
                                        layerDataLength = ((BufferOperation) layer).Payload()[a].Length;
                                        break;
                                }

                                antiAliasingLength[index, a] = layerDataLength;
                                antiAliasingPosition[index, a] = offset;
                                offset += layerDataLength;
                            }
                        }

                        // The table is written sample-major (all layers for sample 0, then sample
                        // 1), while the data is laid out layer-major. Each entry therefore finds
                        // its data by the stored position rather than by following the previous
                        // entry.
                        for (var a = 0; a < antiAliasing; a++)
                        {
                            for (var index = 0; index < resinLayersBitmaps.Count; index++)
                            {
                                // resinLayers is read by the same index, so it needs at least as
                                // many entries as resinLayersBitmaps.
                                bw.Write(resinLayers[index].Height); // Layer height
                                bw.Write(resinLayers[index].Revision/1000f); // Layer Exposure Time (in sec)
                                bw.Write((float)(resinConfiguration.LayerBlankingTime / 1000f)); // Layer off time in sec

                                bw.Write(antiAliasingPosition[index, a]); // Location of layer data
                                bw.Write(antiAliasingLength[index, a]); // Data length

                                bw.Write(new byte[16]); // Reserved
                            }
                        }

                        // The data must follow the same layer-then-sample order used to compute
                        // the positions above, or the stored locations point at the wrong bytes.
                        foreach (var layer in resinLayersBitmaps)
                        {
                            for (var a = 0; a < antiAliasing; a++)
                            {
                                switch (layer.Kind())
                                {
                                    case LayerKind.Model:
                                        fs.Write(((ByteOperation)layer).Data()[a], 0, ((ByteOperation)layer).Data()[a].Length);
                                        break;

                                    case LayerKind.ModelAndSupport:
                                        fs.Write(((PairOperation)layer).FirstData()[a], 0,
                                            ((PairOperation)layer).FirstData()[a].Length);
                                        break;

                                    case LayerKind.Support:
                                        fs.Write(((BufferOperation) layer).Payload()[a], 0,
                                            ((BufferOperation) layer).Payload()[a].Length);
                                        break;
                                }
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
