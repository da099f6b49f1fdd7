// Runs the printer stand-in on 127.0.0.1 until Enter is pressed:
//   dotnet run --project stubs/Printer [hardwareVersion serialNumber storageFolder]
using System;
using System.IO;
using System.Net;

namespace Stubs.Printer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            byte hardware = args.Length > 0 ? byte.Parse(args[0]) : (byte)0x18;
            string serial = args.Length > 1 ? args[1] : "STANDIN0001";
            string storage = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "printer-storage");
            using (var printer = new PrinterStandIn(IPAddress.Loopback, hardware, serial, storage))
            {
                printer.State["printerStatus"] = "idling";
                printer.State["firmware"] = "4.2.3.1";
                Console.WriteLine($"printer {serial} on 127.0.0.1:8001-8003, storage {storage}; Enter stops it");
                Console.ReadLine();
            }
        }
    }
}
