/*
 * Packages a sliced resin print into one zip archive at the given path. Save first writes one PNG
 * entry per layer operation, then an XML manifest naming each of those entries, then a plain-text
 * settings entry built by WriteFile. Every entry name is derived from the output file name without
 * its extension. The manifest and the settings entry are written only after the layer loop, so
 * both describe all layers already stored. An exception raised while building the archive makes
 * Save return false rather than propagate.
 */
using ResinExport;
using Operations;
using ModelDisplay;
using PairCommands;
using ByteCommands;
using BufferCommands;
using LayerSerialization;
using Printing.Models;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Melvidor.Configuration;

namespace XmlManifestZipExport
{
    public class ZipResinExporter : IResinExporter
    {
        /// <summary>
        /// Returns false on every call. Save does all its work before returning, so this exporter
        /// never reports a save in progress.
        /// </summary>
        public bool IsSaving()
        {
            return false;
        }

        /// <summary>
        /// Returns null for any data and size and performs no splitting.
        /// </summary>
        public byte[][] SplitBytes(byte[] data, int size)
        {
            return null;
        }

        /// <summary>
        /// resinLayers must hold at least as many records as resinLayersBitmaps, because WriteFile
        /// indexes it by layer position. FileMode.Create replaces any existing file at path.
        /// </summary>
        public bool Save(string path, List<Operation> resinLayersBitmaps, LayerRecord[] resinLayers, ResinConfiguration resinConfiguration, PrinterBase printer, ModelDisplayInfo modelDisplayInfo)
        {
            try
            {
                using FileStream fileStream = new FileStream(path, FileMode.Create);
                using ZipArchive archive = new ZipArchive(fileStream, System.IO.Compression.ZipArchiveMode.Create);

                // For example, the path "out/part.zip" gives "part", so the entries become
                // "part0.png", "part1.png" and so on, plus "part.printer".
                string fileName = Path.GetFileNameWithoutExtension(path);

                XmlDocument xmlDocument = new XmlDocument();
                XmlElement packageElement = xmlDocument.CreateElement("resin3dpp");
                packageElement.SetAttribute("version", "1.0");

                xmlDocument.AppendChild(packageElement);
                // Inserting the declaration before the root element makes it the first node of the
                // saved manifest.
                xmlDocument.InsertBefore(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null), packageElement);

                XmlElement imagesElement = xmlDocument.CreateElement("images");
                packageElement.AppendChild(imagesElement);

                // A layer's position in the list sets its number in the entry name, and the
                // manifest reuses that same number.
                for (int i = 0; i < resinLayersBitmaps.Count; i++)
                {
                    var layerBitmap = resinLayersBitmaps[i];

                    string layerEntryName = $"{fileName}{i}.png";
                    using (Stream layerStream = archive.CreateEntry(layerEntryName, CompressionLevel.Optimal).Open())
                    {
                        // Kind decides which concrete operation type the layer is cast to, and
                        // each case writes only the first byte array. A kind not listed here
                        // leaves the entry empty but still listed in the manifest. A cast that
                        // does not match throws, and Save then returns false.
                        switch (layerBitmap.Kind())
                        {
                            case LayerFormat.LayerKind.Model:
                                layerStream.Write(((ByteOperation)layerBitmap).Data()[0], 0, ((ByteOperation)layerBitmap).Data()[0].Length);
                                break;
                            case LayerFormat.LayerKind.ModelAndSupport:
                                layerStream.Write(((PairOperation)layerBitmap).FirstData()[0], 0, ((PairOperation)layerBitmap).FirstData()[0].Length);
                                break;
                            case LayerFormat.LayerKind.Support:
                                layerStream.Write(((BufferOperation)layerBitmap).Payload()[0], 0, ((BufferOperation)layerBitmap).Payload()[0].Length);
                                break;
                        }
                    }

                    XmlElement imageElement = xmlDocument.CreateElement("image");
                    imagesElement.AppendChild(imageElement);

                    XmlElement pathElement = xmlDocument.CreateElement("path");
                    // Uses the same name as layerEntryName, so each manifest path points at an
                    // existing entry.
                    pathElement.InnerText = $"{fileName}{i}.png";
                    imageElement.AppendChild(pathElement);
                }

                using (Stream manifestStream = archive.CreateEntry("Manifest.xml", CompressionLevel.Optimal).Open())
                {
                    xmlDocument.Save(manifestStream);
                }

                using (Stream stream = archive.CreateEntry($"{fileName}.printer", CompressionLevel.Optimal).Open())
                {
                    // Disposing the StreamWriter inside WriteFile also closes this entry stream.
                    WriteFile(stream, resinLayersBitmaps, resinLayers, resinConfiguration, printer);
                }
            }
            catch
            {
                // Returns false without rethrowing, so the details of the exception are lost.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Writes INI-style sections: General, MovementGeneral, PrintMovementGeneral and
        /// PrintLogic, then one [Layer] block per operation, then PrintStockMotion. Plain
        /// interpolation formats numbers with the current culture. Only the lines wrapped in
        /// FormattableString.Invariant are culture-independent.
        /// </summary>
        private void WriteFile(Stream stream, List<Operation> m_ResinLayersBitmaps, LayerRecord[] m_ResinLayers, ResinConfiguration resinConfiguration, PrinterBase printer)
        {
            using StreamWriter streamWriter = new StreamWriter(stream);
            streamWriter.WriteLine("[General]");
            // Writes the quotient of resolution and platform size. For example, Width 1440 and
            // PlatformWidth 120 print as 12.
            streamWriter.WriteLine($"DisplaySizeX_mm={printer.ResinExposure().Width / printer.ResinExposure().PlatformWidth}");
            streamWriter.WriteLine($"DisplaySizeY_mm={printer.ResinExposure().Height / printer.ResinExposure().PlatformDepth}");
            streamWriter.WriteLine($"ResolutionX=" + printer.ResinExposure().Width);
            streamWriter.WriteLine($"ResolutionY=" + printer.ResinExposure().Height);
            streamWriter.WriteLine($"SliceHeight_mm={resinConfiguration.SliceThickness}");
            streamWriter.WriteLine($"LayerExposureTime_s={resinConfiguration.LayerDisplayTime}");
            streamWriter.WriteLine($"BottomLayerExposureTime_s={resinConfiguration.FirstLayerDisplayTime}");
            streamWriter.WriteLine($"NumberOfBottomLayers={resinConfiguration.NumberOfFirstLayers}");
            streamWriter.WriteLine($"LayerContourDelayInitial_ms={resinConfiguration.LayerBlankingTime}");
            streamWriter.WriteLine();
            streamWriter.WriteLine("[MovementGeneral]");
            streamWriter.WriteLine($"LiftDist1_mm={resinConfiguration.LiftDistance}");
            streamWriter.WriteLine();
            // No section header precedes this key, so it ends up inside [MovementGeneral].
            streamWriter.WriteLine($"UseTimeCompensation=" + resinConfiguration.AntiAliasing);
            streamWriter.WriteLine();
            streamWriter.WriteLine("[PrintMovementGeneral]");
            streamWriter.WriteLine($"LiftRate1={resinConfiguration.ZLiftFeedRate}");
            streamWriter.WriteLine($"RetractRate1={resinConfiguration.ZLiftRetractRate}");
            streamWriter.WriteLine();
            streamWriter.WriteLine("[PrintLogic]");
            // The count comes from the operation list, not from resinLayers.
            streamWriter.WriteLine("NumberOfLayers=" + m_ResinLayersBitmaps.Count.ToString());
            streamWriter.WriteLine("RelativeMotion=true");
            // These three keys take PlatformWidth, PlatformDepth and PlatformHeight in that order.
            streamWriter.WriteLine($"PrintImageScale={printer.ResinExposure().PlatformWidth}");
            streamWriter.WriteLine($"ImageOffsetX={printer.ResinExposure().PlatformDepth}");
            streamWriter.WriteLine($"PrintImageRatio={printer.ResinExposure().PlatformHeight}");
            streamWriter.WriteLine("PrintImageMirror=0");
            streamWriter.WriteLine("OffTimeIsDefault=true");
            streamWriter.WriteLine("UsePosDepSliceThickness=false");
            streamWriter.WriteLine("UseSpeedup=false");
            streamWriter.WriteLine("LiftSpeedupHeight_mm=0");
            streamWriter.WriteLine("TwoCureLamps=false");
            streamWriter.WriteLine("PrePrintOffTime_ms=0");
            streamWriter.WriteLine("PreMoveDelay_ms=0");
            streamWriter.WriteLine("PostMoveDelay_ms=0");
            // Two more lines are fetched from the string table by numeric id and written verbatim.
            streamWriter.WriteLine(StringResources.StringTable.GetMessage(90374));
            streamWriter.WriteLine(StringResources.StringTable.GetMessage(90414));
            // Each iteration reads m_ResinLayers[i]. A shorter record array throws here, and Save
            // then returns false.
            for (int i = 0; i < m_ResinLayersBitmaps.Count; i++)
            {
                streamWriter.WriteLine();
                streamWriter.WriteLine("[Layer]");
                // Formats both numbers with two decimals and an invariant dot. For example,
                // LiftDistance 5 and ZLiftFeedRate 60 give "LiftDist5.00=60.00".
                streamWriter.WriteLine(System.FormattableString.Invariant($"LiftDist{resinConfiguration.LiftDistance:0.00}={resinConfiguration.ZLiftFeedRate:0.00}"));
                // The return distance is the negated lift plus the layer thickness. For example, a
                // lift of 5, a thickness of 0.05 and a retract rate of 150 give
                // "LiftDist-4.95=150.00".
                streamWriter.WriteLine(System.FormattableString.Invariant($"LiftDist{-resinConfiguration.LiftDistance + m_ResinLayers[i].LayerThickness:0.00}={resinConfiguration.ZLiftRetractRate:0.00}"));
                streamWriter.WriteLine("OnTime_ms=" + resinConfiguration.LayerBlankingTime.ToString());
                streamWriter.WriteLine("OffImage=0");
                streamWriter.WriteLine("OffTime_ms=0");
                streamWriter.WriteLine("Graphic=0");
                streamWriter.WriteLine("ImageScaleX8=0");
                // The index i here matches the number in the layer's PNG entry name.
                streamWriter.WriteLine("Parameters_Image" + i.ToString());
                streamWriter.WriteLine("ImageScaleY8=0");
                // A second OnTime_ms key in the same block, this time taken from the layer
                // record's Revision.
                streamWriter.WriteLine("OnTime_ms=" + m_ResinLayers[i].Revision.ToString());
                streamWriter.WriteLine("FastTransition=true");
                // Every layer block ends with the same string-table line.
                streamWriter.WriteLine(StringResources.StringTable.GetMessage(90934));
            }
            streamWriter.WriteLine();
            streamWriter.WriteLine("[PrintStockMotion]");
            streamWriter.WriteLine("Repetitions=0");
            streamWriter.WriteLine("RepetitionLimits=-1, -1");
            streamWriter.WriteLine("LastLayer=-1");
            streamWriter.WriteLine("LastImage=0");
            streamWriter.WriteLine("GlobalRate=true");
            // ToString("0.00") uses the current culture, so the decimal separator may be a comma,
            // unlike the invariant lines in the layer blocks.
            streamWriter.WriteLine($"ZLiftRate={resinConfiguration.ZLiftFeedRate.ToString("0.00")}");
            streamWriter.WriteLine("OffTime_ms=0");
            streamWriter.WriteLine("OffAfterPrint=0");
            streamWriter.WriteLine("OffTimer=0");
            streamWriter.WriteLine("PathLen=0");
        }
    }
}
