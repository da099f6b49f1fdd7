/*
 * Writes a set of resin layers into a new ZIP file. The archive holds one compressed entry per
 * layer image, two entries copied from resources embedded in the assembly, and a text run file
 * built from the print settings. Save owns the file and the archive, and it calls WriteRunFile
 * last with the open stream of the final entry. The index + 1 numbering used for entry names is
 * the same numbering WriteRunFile writes into each layer block. Entry names and fixed text come
 * from StringTable by number, and any exception during the write becomes a false result.
 */
namespace ResinExport
{
    using ResinExport;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Operations;
    using LayerSerialization;
    using Melvidor.Configuration;
    using ByteCommands;
    using PairCommands;
    using BufferCommands;
    using Printing.Models;
    using Melvidor.ZCode.Implementation.Calculators;
    using App.FilamentProfiles;
    using Rendering.Frames;
    using LayerFormat;
    using StringResources;
    using Bootstrap;
    using ModelDisplay;

    public class ResinZipExporter : IResinExporter
    {
        public ResinZipExporter()
        {
            Bootstrap2.Initialize();
        }

        public bool IsSaving() => false;

        /// <summary>
        /// Returns null for any input.
        /// </summary>
        public byte[][] SplitBytes(byte[] data, int size) => null;

        /// <summary>
        /// resinLayersBitmaps sets the entry count and order. resinLayers is read by the same index
        /// in WriteRunFile, so it needs at least as many entries.
        /// </summary>
        public bool Save(string path, List<Operation> resinLayersBitmaps, LayerRecord[] resinLayers, ResinConfiguration resinConfiguration, PrinterBase printer, ModelDisplayInfo modelDisplayInfo)
        {
            try
            {
                // FileMode.Create replaces any existing file at the path, even if the write later
                // fails.
                using (FileStream fileStream = new FileStream(path, FileMode.Create))
                {
                    using (ZipArchive zipArchive = new ZipArchive(fileStream, ZipArchiveMode.Create))
                    {
                        for (int index = 0; index < resinLayersBitmaps.Count; ++index)
                        {
                            Operation resinLayersBitmap = resinLayersBitmaps[index];
                            ZipArchive zipArchive1 = zipArchive;
                            // The constructor arguments are only initial size hints. The name is
                            // the 1-based layer number followed by a suffix from the string table,
                            // so index 0 becomes entry "1" plus that suffix.
                            DefaultInterpolatedStringHandler interpolatedStringHandler = new DefaultInterpolatedStringHandler(4, 1);
                            interpolatedStringHandler.AppendFormatted<int>(index + 1);
                            interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(13422));
                            using (Stream stream = zipArchive1.CreateEntry(interpolatedStringHandler.ToStringAndClear(), CompressionLevel.Optimal).Open())
                            {
                                // The kind decides which concrete type the operation is cast to. A
                                // kind outside these three still creates the entry but writes
                                // nothing, and a cast that does not match the runtime type throws
                                // and ends in false.
                                switch (resinLayersBitmap.Kind())
                                {
                                    case LayerKind.Model:
                                        // Only the first array of the operation's data is written;
                                        // any later arrays are not stored.
                                        stream.Write(((ByteOperation) resinLayersBitmap).Data()[0], 0, ((ByteOperation) resinLayersBitmap).Data()[0].Length);
                                        break;
                                    case LayerKind.ModelAndSupport:
                                        stream.Write(((PairOperation) resinLayersBitmap).FirstData()[0], 0, ((PairOperation) resinLayersBitmap).FirstData()[0].Length);
                                        break;
                                    case LayerKind.Support:
                                        stream.Write(((BufferOperation) resinLayersBitmap).Payload()[0], 0, ((BufferOperation) resinLayersBitmap).Payload()[0].Length);
                                        break;
                                }
                            }
                        }
                        using (Stream stream = zipArchive.CreateEntry(StringTable.GetMessage(91954), CompressionLevel.Optimal).Open())
                        {
                            using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.GetMessage(91980)))
                                manifestResourceStream?.CopyTo(stream);
                        }
                        using (Stream stream = zipArchive.CreateEntry(StringTable.GetMessage(92130), CompressionLevel.Optimal).Open())
                        {
                            using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.GetMessage(92174)))
                                manifestResourceStream?.CopyTo(stream);
                        }
                        // The run file is written last, after all layer entries exist. Its stream
                        // is closed by the using block before the archive is disposed.
                        using (Stream stream = zipArchive.CreateEntry(StringTable.GetMessage(92322), CompressionLevel.Optimal).Open())
                            this.WriteRunFile(Path.GetFileName(path), stream, resinLayersBitmaps, resinLayers, resinConfiguration, printer, modelDisplayInfo);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the run file in three parts: header lines of printer and configuration values,
        /// one block per layer, and closing lines. Formatted numbers use a format from the string
        /// table and no explicit culture, so decimal separators follow the current culture.
        /// </summary>
        private void WriteRunFile(string fileName, Stream stream, List<Operation> layers, LayerRecord[] resinLayers, ResinConfiguration configuration, PrinterBase printer, ModelDisplayInfo modelDisplayInfo)
        {
            using StreamWriter streamWriter = new StreamWriter(stream);
            streamWriter.WriteLine(StringTable.GetMessage(92344) + fileName + StringTable.GetMessage(92368));
            streamWriter.WriteLine(StringTable.GetMessage(92378) + printer.Model);
            // The last layer of the display info is used. An empty list throws here, and so
            // does an empty filament map on the lines that follow, because First has nothing
            // to return.
            streamWriter.WriteLine(StringTable.GetMessage(92408) + modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFeedRate().ToString(StringTable.GetMessage(92452)));
            // Only the first entry of the filament map is read, both here and two lines below.
            streamWriter.WriteLine(StringTable.GetMessage(92464) + modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFilamentSettings().First<KeyValuePair<FilamentType, FilamentProfile>>().Value.GetCoefficient3().ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(92484));
            streamWriter.WriteLine(StringTable.GetMessage(92514) + modelDisplayInfo.GetLayers()[modelDisplayInfo.GetLayers().Count - 1].GetFilamentSettings().First<KeyValuePair<FilamentType, FilamentProfile>>().Value.GetCoefficient2().ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(92534));
            streamWriter.WriteLine(StringTable.GetMessage(92560) + configuration.SliceThickness.ToString(StringTable.GetMessage(92590)));
            // The exposure width and height use default ToString formatting, while the platform
            // sizes below use the shared numeric format.
            streamWriter.WriteLine(StringTable.GetMessage(92608) + printer.ResinExposure().Width.ToString());
            streamWriter.WriteLine(StringTable.GetMessage(92638) + printer.ResinExposure().Height.ToString());
            streamWriter.WriteLine(StringTable.GetMessage(92668) + printer.ResinExposure().PlatformWidth.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(92692) + printer.ResinExposure().PlatformDepth.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(92716) + printer.ResinExposure().PlatformHeight.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(92740));
            // Times are divided by 1000 before writing. With integer times this truncates, so for
            // example 2500 becomes 2.
            streamWriter.WriteLine(StringTable.GetMessage(92790) + (configuration.LayerDisplayTime / 1000).ToString());
            streamWriter.WriteLine(StringTable.GetMessage(92834) + (configuration.FirstLayerDisplayTime / 1000).ToString());
            // This line uses the same FirstLayerDisplayTime value as the one above it. The pairs
            // written from NumberOfFirstLayers and from LayerBlankingTime below follow the same
            // pattern.
            streamWriter.WriteLine(StringTable.GetMessage(92884) + (configuration.FirstLayerDisplayTime / 1000).ToString());
            streamWriter.WriteLine(StringTable.GetMessage(92938) + configuration.ZLiftRetractRate.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(92976) + configuration.LiftDistance.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(93026));
            streamWriter.WriteLine(StringTable.GetMessage(93066) + configuration.ZLiftFeedRate.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(93114) + configuration.NumberOfFirstLayers.ToString());
            streamWriter.WriteLine(StringTable.GetMessage(93150) + configuration.NumberOfFirstLayers.ToString());
            streamWriter.WriteLine(StringTable.GetMessage(93190));
            // The layer count comes from the layers list, not from resinLayers.
            streamWriter.WriteLine(StringTable.GetMessage(93212) + layers.Count.ToString());
            streamWriter.WriteLine(StringTable.GetMessage(93240) + configuration.LiftDistance.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(93290) + configuration.ZLiftFeedRate.ToString(StringTable.GetMessage(92452)));
            streamWriter.WriteLine(StringTable.GetMessage(93338) + (configuration.LayerBlankingTime / 1000).ToString());
            streamWriter.WriteLine(StringTable.GetMessage(93382) + (configuration.LayerBlankingTime / 1000).ToString());
            streamWriter.WriteLine("");
            streamWriter.WriteLine(StringTable.GetMessage(93414));
            streamWriter.WriteLine(StringTable.GetMessage(93454));
            streamWriter.WriteLine(StringTable.GetMessage(93466));
            streamWriter.WriteLine(StringTable.GetMessage(93478));
            streamWriter.WriteLine(StringTable.GetMessage(93498));
            streamWriter.WriteLine(StringTable.GetMessage(93516));
            // Each block uses the 0-based index for its own number line and index + 1 to refer to
            // the layer entry Save created. resinLayers[index] throws if resinLayers is shorter
            // than layers, and Save then returns false.
            for (int index = 0; index < layers.Count; ++index)
            {
                streamWriter.WriteLine("");
                streamWriter.WriteLine(StringTable.GetMessage(93552) + index.ToString());
                streamWriter.WriteLine(StringTable.GetMessage(93582) + resinLayers[index].Height.ToString(StringTable.GetMessage(92452)));
                StreamWriter streamWriter1 = streamWriter;
                DefaultInterpolatedStringHandler interpolatedStringHandler = new DefaultInterpolatedStringHandler(23, 1);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(93604));
                interpolatedStringHandler.AppendFormatted<int>(index + 1);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(93622));
                streamWriter1.WriteLine(interpolatedStringHandler.ToStringAndClear());
                StreamWriter streamWriter2 = streamWriter;
                interpolatedStringHandler = new DefaultInterpolatedStringHandler(7, 2);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(93658));
                // The first value is the layer height plus LiftDistance. For example, a height of
                // 0.1 with a LiftDistance of 5.0 gives 5.1, written together with ZLiftFeedRate.
                interpolatedStringHandler.AppendFormatted<double>(configuration.LiftDistance + resinLayers[index].Height, StringTable.GetMessage(92452));
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(87330));
                interpolatedStringHandler.AppendFormatted<double>(configuration.ZLiftFeedRate, StringTable.GetMessage(92452));
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(22216));
                streamWriter2.WriteLine(interpolatedStringHandler.ToStringAndClear());
                StreamWriter streamWriter3 = streamWriter;
                interpolatedStringHandler = new DefaultInterpolatedStringHandler(7, 2);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(93658));
                // The second value is the layer height plus that layer's own LayerThickness,
                // computed in float and written together with ZLiftRetractRate.
                interpolatedStringHandler.AppendFormatted<float>(resinLayers[index].LayerThickness + resinLayers[index].Height, StringTable.GetMessage(92452));
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(87330));
                interpolatedStringHandler.AppendFormatted<double>(configuration.ZLiftRetractRate, StringTable.GetMessage(92452));
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(22216));
                streamWriter3.WriteLine(interpolatedStringHandler.ToStringAndClear());
                StreamWriter streamWriter4 = streamWriter;
                interpolatedStringHandler = new DefaultInterpolatedStringHandler(5, 1);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(93670));
                // Unlike the header, LayerBlankingTime is written here as the raw number without
                // dividing by 1000.
                interpolatedStringHandler.AppendFormatted<int>(configuration.LayerBlankingTime);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(22216));
                streamWriter4.WriteLine(interpolatedStringHandler.ToStringAndClear());
                streamWriter.WriteLine(StringTable.GetMessage(93682));
                StreamWriter streamWriter5 = streamWriter;
                interpolatedStringHandler = new DefaultInterpolatedStringHandler(5, 1);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(93670));
                // Each layer's Revision value is written in the same pattern as the blanking time
                // line above.
                interpolatedStringHandler.AppendFormatted<int>(resinLayers[index].Revision);
                interpolatedStringHandler.AppendLiteral(StringTable.GetMessage(22216));
                streamWriter5.WriteLine(interpolatedStringHandler.ToStringAndClear());
                streamWriter.WriteLine(StringTable.GetMessage(93722));
                streamWriter.WriteLine(StringTable.GetMessage(93762));
            }
            // The closing block writes fixed lines around one value, the platform height from the
            // printer's exposure settings.
            streamWriter.WriteLine("");
            streamWriter.WriteLine(StringTable.GetMessage(93786));
            streamWriter.WriteLine(StringTable.GetMessage(93478));
            StreamWriter streamWriter6 = streamWriter;
            DefaultInterpolatedStringHandler interpolatedStringHandler1 = new DefaultInterpolatedStringHandler(9, 1);
            interpolatedStringHandler1.AppendLiteral(StringTable.GetMessage(87300));
            interpolatedStringHandler1.AppendFormatted<double>(printer.ResinExposure().PlatformHeight, StringTable.GetMessage(92452));
            interpolatedStringHandler1.AppendLiteral(StringTable.GetMessage(93822));
            streamWriter6.WriteLine(interpolatedStringHandler1.ToStringAndClear());
            streamWriter.WriteLine(StringTable.GetMessage(93836));
            streamWriter.WriteLine(StringTable.GetMessage(93848));
        }
    }
}
