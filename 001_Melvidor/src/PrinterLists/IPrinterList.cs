/*
 * Contract for a printer collection: fetch printers for a nullable HardwareVersion, and add,
 * remove or update entries.
 */
using System.Collections.Generic;
using PrinterInfo;
using Melvidor.Printers.Enums;

namespace PrinterLists
{
    public interface IPrinterList
    {
        List<IPrinterInfo> GetPrinters(HardwareVersion? hardwareVersion);

        void Add(IPrinterInfo printer);

        void Remove(IPrinterInfo printer);

        void Update(IPrinterInfo printer);
    }
}
