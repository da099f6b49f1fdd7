using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.M200Plus;
using BinaryPacking;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Enums;
using Printing.Enums;
using Validation.Models;
using Xunit;
using Command = Naming.Models.GCodeCommand;

namespace Melvidor.Tests.Slicing
{
    public class ZCodeFileTests
    {
        // A print's commands as the slicer hands them over: home, reset E, feedrate and an
        // extruding move, a dwell, a temperature, the fan, a tool change and a progress mark.
        private static PrintFile MakeFile()
        {
            var commands = new List<Command>
            {
                new Command(false, 28),
                new Command(false, 92, extruder: 0),
                new Command(false, 1, 10.5, 20.25, 0.2, 3000, 1.5, ContourType.ModelContour),
                new Command(false, 4, p: 500),
                new Command(false, null, mCode: 104, power: 210, tool: 0),
                new Command(false, null, mCode: 106, power: 128),
                new Command(false, null, tool: 1),
                new Command(false, null, mCode: 73, p: 50),
            };
            var file = new PrintFile(commands, new M200PlusPrinter().PrinterKind());
            file.Header.SetHardwareVersion(HardwareVersion.M200Plus_V01);
            file.Header.PrintingProfile = new PrintingProfile("3", "");
            file.Header.NozzleDiameter = new NozzleDiameter("4", "");
            file.Header.LayerThickness = new LayerThickness("5", "");
            file.Header.Quality = new Quality("6", "");
            file.Header.Infill = new Melvidor.Configuration.Implementations.Configurations.Infill("7", "");
            return file;
        }

        private static byte[] Save(PrintFile file)
        {
            var stream = new MemoryStream();
            file.Save(stream);
            return stream.ToArray();
        }

        [Fact]
        public void A_saved_file_holds_its_header_and_reads_back_to_the_same_records()
        {
            var file = MakeFile();
            var written = file.GetLayers().Select(r => r.ToBytes(true)).ToList();
            Assert.Equal(9, written.Count);

            var bytes = Save(file);

            // The 128-byte header ends with the CRC-8 of its first 127 bytes and counts the records.
            Assert.Equal(Crc8Checksum.Checksum.Compute(bytes.Take(127).ToArray()), bytes[127]);
            Assert.Equal(9, BitConverter.ToInt32(bytes, 87));
            var stream = new MemoryStream(bytes, 128, bytes.Length - 128);
            var read = new List<IBinaryPacked>();
            for (IBinaryPacked record; (record = PrintFile.ReadLayer(stream)) != null;)
            {
                read.Add(record);
            }
            Assert.Equal(written, read.Select(r => r.ToBytes(true)));
            var move = Assert.IsType<Messaging.Optional.OptionalFieldsMessage>(read[3]);
            Assert.Equal((10500, 20250, 200, 1500), (move.Primary, move.Secondary, move.Tertiary, move.Quaternary));
            Assert.Equal(ContourType.ModelContour, move.GetMessageType());
        }

        [Fact]
        public void A_record_written_inverted_reads_as_the_record()
        {
            var record = MakeFile().GetLayers()[3];
            var inverted = record.ToBytes(true).Select(b => (byte)(b ^ 0xFF)).ToArray();

            var read = PrintFile.ReadLayer(new MemoryStream(inverted));

            Assert.Equal(record.ToBytes(true), read.ToBytes(true));
        }

        [Fact]
        public void Damaged_checksums_are_refused()
        {
            var bytes = Save(MakeFile());

            var header = (byte[])bytes.Clone();
            header[20] ^= 1;
            var error = Assert.Throws<IOException>(() => new PrintFile().Read(new MemoryStream(header), false));
            Assert.Equal("Wrong header CRC", error.Message);

            var record = MakeFile().GetLayers()[3].ToBytes(true);
            record[^1] ^= 1;
            Assert.Throws<IOException>(() => PrintFile.ReadLayer(new MemoryStream(record)));
        }
    }
}
