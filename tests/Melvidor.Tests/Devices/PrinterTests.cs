using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Melvidor.Wifi.Commands;
using Melvidor.Wifi.Enums;
using Networking;
using Newtonsoft.Json;
using Stubs.Printer;
using Xunit;

namespace Melvidor.Tests.Devices
{
    /// <summary>The printer stand-in on 127.0.0.1 (UDP 8001, TCP 8002, FTP 8003), shared by the printer tests.</summary>
    public sealed class PrinterFixture : IDisposable
    {
        /// <summary>
        /// IClassFixture gives one instance per test class, so its state carries over between that
        /// class's tests.
        /// </summary>
        public readonly PrinterStandIn Printer;
        /// <summary>
        /// A new temp folder for the printer's files. Dispose deletes it.
        /// </summary>
        public readonly string Storage = Path.Combine(Path.GetTempPath(), "melvidor-printer-" + Guid.NewGuid().ToString("N"));

        public PrinterFixture()
        {
            // Loopback, hardware M200Plus_V01 and serial M200P0042: the values the tests expect
            // back.
            Printer = new PrinterStandIn(IPAddress.Loopback, (byte)Melvidor.Printers.Enums.HardwareVersion.M200Plus_V01, "M200P0042", Storage);
        }

        public void Dispose()
        {
            Printer.Dispose();
            Directory.Delete(Storage, true);
        }
    }

    public class PrinterTests : IClassFixture<PrinterFixture>
    {
        private readonly PrinterFixture _fixture;

        public PrinterTests(PrinterFixture fixture) => _fixture = fixture;

        [Fact]
        public void Commands_read_the_status_and_set_the_clock()
        {
            _fixture.Printer.State["printerStatus"] = "printing";
            _fixture.Printer.State["firmware"] = "4.2.3.1";
            var updates = new List<string>();
            // Each update arrives as a type and a message, joined here with a space so the type
            // prefix can be cut off below.
            var connection = new PrinterConnection((type, message) => updates.Add(type + " " + message));

            var status = new StatusCommand(Melvidor.Wifi.Enums.Status.printerStatus, Melvidor.Wifi.Enums.Status.serialNumber, Melvidor.Wifi.Enums.Status.storageBytesFree);
            var version = new VersionCommand();
            // Connecting with a serial sends a device status update.
            Assert.True(connection.Connect("127.0.0.1", "M200P0042"));
            Assert.True(connection.SendCommands("M200P0042", status, version));

            Assert.Equal(ResponseStatus.SUCCESS, status.Status);
            // Three fields are asked for, but only printerStatus and serialNumber are expected
            // back.
            Assert.Equal(new[] { "printerStatus: printing", "serialNumber: M200P0042" }, status.Response.fields.Select(x => x.ToString()));
            Assert.Equal("4.2.3.1", version.Response.fields.Single(x => x.name == nameof(VersionType.firmware)).value);
            // The first update reports Status 1 for a printer that answers.
            Assert.Equal(JsonConvert.SerializeObject(new { SerialNumber = "M200P0042", Status = 1 }), updates[0].Substring("DeviceStatusUpdate ".Length));

            // Each batch needs its own connection, as the poll does it.
            Assert.True(connection.Connect("127.0.0.1"));
            // A 12-character clock value, which the printer keeps exactly as sent.
            Assert.True(connection.SendCommands(new SetSettingCommand(new KeyValuePair<string, object>("SYTM", "010112002024"))));
            Assert.Equal("010112002024", _fixture.Printer.State["SYTM"]);
        }

        [Fact]
        public void A_printer_that_does_not_answer_is_reported_with_status_minus_one()
        {
            var updates = new List<string>();
            var connection = new PrinterConnection((type, message) => updates.Add(message));

            Assert.False(connection.Connect("127.0.0.2", "M200P0042"));
            Assert.Equal(JsonConvert.SerializeObject(new { SerialNumber = "M200P0042", Status = -1 }), Assert.Single(updates));
        }

        [Fact]
        public async System.Threading.Tasks.Task Storage_keeps_lists_returns_and_deletes_a_file()
        {
            // Written outside the printer's storage folder, so only the upload puts a file there.
            string local = Path.Combine(_fixture.Storage, "..", Guid.NewGuid().ToString("N") + ".zcode");
            // Ten bytes: the size the listing must report.
            File.WriteAllBytes(local, Encoding.ASCII.GetBytes("G1 X10 Y10"));
            try
            {
                var percents = new List<int>();
                var progress = new ActionProgress((a, b, c, d, percent) => percents.Add(percent), "a", "b", false);
                Assert.True(await FtpFileService.UploadFile("127.0.0.1", FtpFileService.DefaultCredential, "/jobs/part.zcode", local, progress));
                // Progress reports 0 percent first.
                Assert.Equal(0, percents[0]);

                var listed = Assert.Single(FtpFileService.ListRemoteFiles("127.0.0.1", "/jobs"));
                Assert.Equal(("part.zcode", 10L), (listed.Name, listed.Size));

                string back = local + ".back";
                Assert.True(FtpFileService.DownloadFile("127.0.0.1", "/jobs/part.zcode", back));
                Assert.Equal("G1 X10 Y10", File.ReadAllText(back));
                File.Delete(back);

                Assert.True(FtpFileService.DeleteRemoteFile("127.0.0.1", "/jobs/part.zcode"));
                Assert.Empty(FtpFileService.ListRemoteFiles("127.0.0.1", "/jobs"));
                // Deleting the same file a second time fails.
                Assert.False(FtpFileService.DeleteRemoteFile("127.0.0.1", "/jobs/part.zcode"));
            }
            finally
            {
                File.Delete(local);
            }
        }
    }
}
