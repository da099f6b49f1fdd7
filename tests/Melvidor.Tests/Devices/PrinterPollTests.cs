using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using App.State;
using Melvidor.Printers.Enums;
using Melvidor.Settings.Implementations;
using Melvidor.Wifi.Commands;
using Microsoft.Extensions.DependencyInjection;
using Networking;
using PrinterClient;
using Xunit;

namespace Melvidor.Tests.Devices
{
    /// <summary>
    /// The saved printers as PrinterManager (the program's IApplicationContext) keeps and polls
    /// them, over the printer stand-in.
    /// </summary>
    public class PrinterPollTests : IClassFixture<PrinterFixture>, IDisposable
    {
        private readonly PrinterFixture _fixture;
        /// <summary>
        /// Each test instance has its own data folder, which Dispose deletes.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "melvidor-data-" + Guid.NewGuid().ToString("N"));

        public PrinterPollTests(PrinterFixture fixture) => _fixture = fixture;

        public void Dispose() => Directory.Delete(_data, true);

        /// <summary>
        /// A fresh container over the same folder, so the saved printers are read back from disk.
        /// </summary>
        private PrinterManager NewRun() => (PrinterManager)ProgramServices.Build(_data).GetRequiredService<IApplicationContext>();

        [Fact]
        public void A_discovered_printer_is_added_kept_and_polled()
        {
            // Discovery is pointed at the loopback through this variable. The finally block clears
            // it so later tests do not inherit it.
            Environment.SetEnvironmentVariable("MELVIDOR_PRINTER_ADDRESS", "127.0.0.1");
            var found = new Collection<Tuple<IPAddress, byte[]>>();
            try
            {
                // Discovery adds its replies to the collection passed as the first argument.
                PrinterConnection.DiscoverPrinters(null, new DoWorkEventArgs(new object[] { found }));
            }
            finally
            {
                Environment.SetEnvironmentVariable("MELVIDOR_PRINTER_ADDRESS", null);
            }
            var reply = Assert.Single(found);
            // In the reply, byte 0 is the hardware version and bytes 1 to 32 are the serial in
            // ASCII.
            string serial = Encoding.ASCII.GetString(reply.Item2, 1, 32).ToSerialNumber();
            var manager = NewRun();
            manager.AddOrUpdatePrinter(new SavedWifiPrinter(serial, (HardwareVersion)reply.Item2[0], reply.Item1.ToString(), "Lab", false));

            // Listed by a second run, so AddOrUpdatePrinter saved it.
            var printer = (SavedWifiPrinter)Assert.Single(NewRun().GetNavigationService().GetPrinters());
            Assert.Equal(("M200P0042", "127.0.0.1", HardwareVersion.M200Plus_V01), (printer.SerialNumber, printer.Ip, printer.HardwareVersion));

            // The fixture is shared by the class's tests, so these values stay set for any later
            // test in the class.
            _fixture.Printer.State["printerStatus"] = "printing";
            _fixture.Printer.State["firmware"] = "4.2.3.1";
            _fixture.Printer.State["storageBytesFree"] = 1024;
            _fixture.Printer.State["printingInProgress"] = 1;
            _fixture.Printer.State["progress"] = 42;
            _fixture.Printer.State["filename"] = "part.zcode";
            _fixture.Printer.State["failsafeAlertReason"] = 2;
            _fixture.Printer.State["failsafeAlertSource"] = 1;
            _fixture.Printer.State.TryRemove("SYTM", out _);
            var polled = NewRun();
            // ClearCache polls the printer. Its exception is kept and checked last, after the
            // fields it stored.
            var report = Record.Exception(() => polled.ClearCache());
            var state = (SavedWifiPrinter)polled.GetNavigationService().GetPrinters().Single();

            Assert.Equal("printing", state["printerStatus"]);
            // storageBytesFree is set as an int and comes back as a long.
            Assert.Equal(1024L, state["storageBytesFree"]);
            Assert.Equal("42", state.ZcodeData["progress"].ToString());
            Assert.Equal("part.zcode", state.ZcodeData["filename"]);
            // Source 1 and reason 2 make error code "12".
            Assert.Equal("12", state.FirmwareFailsafeMessage.ErrorCode);
            // The printer report's address is a hidden format string, which the stand-in leaves as
            // its key: the poll ends there, after the printer's fields are stored.
            Assert.IsType<UriFormatException>(Assert.IsType<AggregateException>(report).InnerException);
        }

        [Fact]
        public void A_camera_stream_whose_player_does_not_start_is_not_kept()
        {
            // The player's path is the program's own with a hidden part replaced: here it names no
            // player, so the start fails as it does where ffplay is not installed.
            var streams = ProgramServices.Build(_data).GetRequiredService<Melvidor.View.Abstracts.IVideoStreamHandler>();

            // The start fails, so the stream is neither kept, preparing, nor ended.
            Assert.False(streams.StartStream("127.0.0.1", "Lab", "M200 Plus", false));
            Assert.False(streams.IsStreaming("127.0.0.1"));
            Assert.False(streams.IsPreparingStream("127.0.0.1"));
            Assert.False(streams.EndAllStreams());
        }
    }
}
