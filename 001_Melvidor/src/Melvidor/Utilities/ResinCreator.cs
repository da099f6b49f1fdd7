/*
 * Produces a binary print file and the run-length encoded layer images stored in it. DecodeLayers
 * turns each grayscale layer into one 1-bit run-length stream per anti-aliasing level. Save
 * writes, in order: a fixed header of bed size, timings, resolution and offsets; two PNG previews
 * loaded from embedded resources; print parameters; a table with one descriptor per layer per
 * level; and finally the encoded image data those descriptors point at. Save reports any exception
 * as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LayerDecoding;
using Melvidor.Configuration;

namespace Melvidor.Utilities
{
    public class ResinCreator : ILayerDecoder
    {
        public bool HasRleCompression()
        {
            return true;
        }

        /// <summary>
        /// A levels value of 0 gives an empty array, and empty input gives an empty stream for
        /// every level.
        /// </summary>
        public byte[][] DecodeLayers(byte[] bytes, int levels)
        {
            byte[][] code = new byte[levels][];
            for (int i = 0; i < levels; i++)
            {
                MemoryStream memoryStream = new MemoryStream();
                // Level thresholds split 0–256 into levels + 1 equal steps, rounded to a byte: 4
                // levels give 51, 102, 154 and 205, and 1 level gives 128.
                byte val = Convert.ToByte(((256.0 * (i + 1)) / ((double)levels + 1)));
                // leaveOpen is true so the memory stream can still be read after the writer is
                // disposed, and disposing the writer flushes it first.
                using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.UTF8, true))
                {
                    // Each output byte holds the pixel bit in bit 7 and the run length in the low
                    // 7 bits, with runs capped at 125. v stays -1 until the first pixel sets it.
                    // For 300 white pixels this writes runs of 125, 125 and 50, the last one
                    // through the end-of-input check.
                    int v = -1, r = 0;
                    for (int j = 0; j < bytes.Length; j++)
                    {
                        var h = bytes[j] >= val ? 1 : 0;
                        if (v == -1)
                            v = h;
                        if (h == v && r < 125)
                            r++;
                        else
                        {
                            writer.Write((byte)(v << 7 | r));
                            v = h;
                            r = 1;
                        }
                        if (j == bytes.Length - 1)
                            writer.Write((byte)(h << 7 | r));
                    }
                }
                code[i] = memoryStream.ToArray();
                memoryStream.Dispose();
            }

            return code;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, so a failure partway through leaves a
        /// truncated file while Save returns false. resinLayers must be indexable for every bitmap,
        /// and the display info must contain at least one entry with a consumable.
        /// </summary>
        public bool Save(string path,
            List<ImageBlock> resinLayersBitmaps,
            Layer[] resinLayers,
            ResinConfiguration resinConfiguration,
            Printer printer,
            IModelDisplayInfo modelDisplayInfo)
        {
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                using (var writer = new BinaryWriter(stream))
                {
                    // Missing resources leave the previews empty, so their lengths add nothing to
                    // the offsets below.
                    byte[] previewAsciiTiny = new byte[0];
                    byte[] previewAsciiBig = new byte[0];

                    using (var previewStreamTiny = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Melvidor.Utilities.TinyPreviewImage.png"))
                    {
                        if (previewStreamTiny != null)
                        {
                            previewAsciiTiny = new byte[previewStreamTiny.Length];
                            previewStreamTiny.Read(previewAsciiTiny, 0, (int) previewAsciiTiny.Length);
                        }
                    }

                    using (var previewStreamBig = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Melvidor.Utilities.BigPreviewImage.png"))
                    {
                        if (previewStreamBig != null)
                        {
                            previewAsciiBig = new byte[previewStreamBig.Length];
                            previewStreamBig.Read(previewAsciiBig, 0, (int) previewAsciiBig.Length);
                        }
                    }
                    // This count sets how many images each layer has, both in the descriptor table
                    // and in the data section.
                    var antialias = resinConfiguration.AntiAliasing ? resinConfiguration.AntiAliasingLevel : 1;


                    // BinaryWriter writes each int and float as 4 little-endian bytes. The offsets
                    // written below (144, 176 and 236 plus preview lengths) depend on the sizes of
                    // the fields written before them, so adding, removing or resizing a field
                    // means recomputing every one of them.
                    writer.Write(0x12fd0019); //stamp magic
                    writer.Write(0x00000002);//stamp version
                    writer.Write((float) printer.GetDisplay().BedSizeX);
                    writer.Write((float) printer.GetDisplay().BedSizeY);
                    writer.Write((float) printer.GetDisplay().BedSizeZ);
                    writer.Write(new byte[12]); //stamp fill 12 fields
                    writer.Write(resinConfiguration.SliceThickness); //stamp layer thickness
                    writer.Write(resinConfiguration.LayerDisplayTime / 1000f);
                    writer.Write(resinConfiguration.FirstLayerDisplayTime / 1000f);
                    writer.Write(resinConfiguration.LayerBlankingTime / 1000f);
                    writer.Write(resinConfiguration.NumberOfFirstLayers); //stamp first layers count        
                    writer.Write(printer.GetDisplay().Width); //stamp x resolution  
                    writer.Write(printer.GetDisplay().Height); //stamp y resolution      
                    writer.Write(112);
                    writer.Write(236 + previewAsciiTiny.Length + previewAsciiBig.Length); //stamp layers descriptors offset
                    writer.Write(resinLayersBitmaps.Count); //stamp number of layers
                    writer.Write(144 + previewAsciiTiny.Length);
                    // Height is the last sorted display entry's Z, truncated to an int. Last
                    // throws on an empty list, which makes Save return false.
                    writer.Write((int)modelDisplayInfo.GetModelDisplayInfoSorted().Last().GetZ());//stamp model height
                    writer.Write(1);
                    writer.Write(176 + previewAsciiTiny.Length + previewAsciiBig.Length);
                    writer.Write(60);
                    writer.Write(antialias); //stamp AntiAliasing Level
                    writer.Write((Int16) 0xFF);
                    writer.Write((Int16) 0xFF);
                    writer.Write(new byte[12]); //stamp fill 12 fields
                    // These preview dimensions are constants and are not read from the PNG data.
                    writer.Write(600); //stamp tiny image size x
                    writer.Write(300); //stamp tiny image size y
                    writer.Write(144); //stamp tiny preview offset
                    writer.Write(previewAsciiTiny.Length); //stamp tiny image size
                    writer.Write(new byte[16]); // stamp fill 16 fields
                    writer.Write(previewAsciiTiny);

                    writer.Write(200); //stamp big image size x
                    writer.Write(100); //stamp big image size y
                    writer.Write(176 + previewAsciiTiny.Length); //stamp big preview offset
                    writer.Write(previewAsciiBig.Length); //stamp big image size
                    writer.Write(new byte[16]);
                    writer.Write(previewAsciiBig);
                    
                    // LiftDistance and ZLiftFeedRate are each written twice.
                    writer.Write((float) resinConfiguration.LiftDistance);
                    writer.Write((float) resinConfiguration.ZLiftFeedRate);
                    writer.Write((float) resinConfiguration.LiftDistance);
                    writer.Write((float) resinConfiguration.ZLiftFeedRate);
                    writer.Write((float) resinConfiguration.ZLiftRetractRate);

                    // Usage figures come from the first consumable of the last sorted display
                    // entry, and First throws when that entry has none.
                    writer.Write((float) modelDisplayInfo.GetModelDisplayInfoSorted().Last().GetConsumables().First().Value.GetUsedLength());
                    writer.Write((float) modelDisplayInfo.GetModelDisplayInfoSorted().Last().GetConsumables().First().Value.GetUsedWeight());
                    writer.Write(0.0f);

                    writer.Write(resinConfiguration.LayerBlankingTime / 1000f);
                    writer.Write(resinConfiguration.LayerBlankingTime / 1000f);
                    writer.Write(resinConfiguration.NumberOfFirstLayers);
                    writer.Write(new byte[16]);
                    
                    // Image data begins after the header, both previews and a 36-byte descriptor
                    // per layer per level. For example, 2 layers at 4 levels with previews of 1000
                    // and 3000 bytes start at 236 + 4000 + 288 = 4524.
                    var offsets = 236 + previewAsciiTiny.Length + previewAsciiBig.Length + resinLayersBitmaps.Count * 36 * antialias;
                    var arrayLength = new int[resinLayersBitmaps.Count, antialias];
                    var arrayOffset = new int[resinLayersBitmaps.Count, antialias];

                    // Offsets are assigned layer by layer, covering each layer's levels in turn,
                    // which matches the order the final loop writes the images.
                    for (int j = 0; j < resinLayersBitmaps.Count; j++)
                    {
                        var l = resinLayersBitmaps[j];
                        for (int i = 0; i < antialias; i++)
                        {
                            int length = 0;
                            // The casts need each kind to be backed by the matching class: Tiles
                            // by ImageBlockV1, Continuous by ImageBlockV2 and Mask by
                            // ImageBlockV3. Any other kind records length 0 and writes no data.
                            switch (l.GetKind())
                            {
                                case ImageBlockKind.Tiles:
                                    length = ((ImageBlockV1) l).GetImages()[i].Length;
                                    break;
                                case ImageBlockKind.Continuous:
                                    length = ((ImageBlockV2) l).GetImages()[i].Length;
                                    break;
                                case ImageBlockKind.Mask:
                                    length = ((ImageBlockV3) l).GetImages()[i].Length;
                                    break;
                            }
                            arrayLength[j, i] = length;
                            arrayOffset[j, i] = offsets;
                            offsets += length;
                        }
                    }

                    // The table is written level by level, with every layer for level 0 before any
                    // for level 1. Its offsets point into data stored layer by layer, so entry
                    // order and data order differ once there are several levels.
                    for (int j = 0; j < antialias; j++)
                    {
                        for (int i = 0; i < resinLayersBitmaps.Count; i++)
                        {
                            writer.Write(resinLayers[i].Z);
                            // Exposure and blanking times are divided by 1000 before writing, e.g.
                            // 8000 becomes 8.0.
                            writer.Write(resinLayers[i].ExposureTime / 1000f);
                            writer.Write(resinConfiguration.LayerBlankingTime / 1000f);
                            writer.Write(arrayOffset[i, j]);
                            writer.Write(arrayLength[i, j]);
                            writer.Write(new byte[16]);
                        }
                    }

                    // Image bytes go straight to the file stream, in the same layer-then-level
                    // order used to compute the offsets.
                    foreach (var layer in resinLayersBitmaps)
                    {
                        for (int i = 0; i < antialias; i++)
                        {
                            switch (layer.GetKind())
                            {
                                case ImageBlockKind.Tiles:
                                    stream.Write(((ImageBlockV1) layer).GetImages()[i], 0,
                                        ((ImageBlockV1) layer).GetImages()[i].Length);
                                    break;
                                case ImageBlockKind.Continuous:
                                    stream.Write(((ImageBlockV2) layer).GetImages()[i], 0,
                                        ((ImageBlockV2) layer).GetImages()[i].Length);
                                    break;
                                case ImageBlockKind.Mask:
                                    stream.Write(((ImageBlockV3) layer).GetImages()[i], 0,
                                        ((ImageBlockV3) layer).GetImages()[i].Length);
                                    break;
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Any exception, from file access to an empty list, is swallowed and reported only
                // as false.
                return false;
            }
        }
    }
}
