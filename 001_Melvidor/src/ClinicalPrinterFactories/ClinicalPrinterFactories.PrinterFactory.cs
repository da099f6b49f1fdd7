/*
 * Turns the clinical Inkspire2 printer's model enum or hardware version into a new
 * Inkspire2ClinicalPrinter, and any other model or version throws. The Guid and string creation
 * paths always throw NotImplementedException, so this factory cannot build custom printers.
 */
using Inkspire2ClinicalDevices;
using PrinterDefinitions;
using Printing.Models;
using StringResources;
using System;
using Melvidor.Printers.Enums;

namespace ClinicalPrinterFactories
{
    public class PrinterFactory : PrinterFactories.IPrinterFactory
    {
        public PrinterBase CreateFromPrinterModel(PrinterModel model)
        {
        if (model == Melvidor.Printers.Enums.PrinterModel.Inkspire2Clinical)
        {
            return new Inkspire2ClinicalPrinter();
        }
        // Unlike CreateFromHardwareVersion, an unknown model throws NotImplementedException rather
        // than ArgumentOutOfRangeException.
        throw new NotImplementedException();
        }

        public PrinterDefinition CreateFromHardwareVersion(HardwareVersion hardwareVersion)
        {
            if (hardwareVersion == Melvidor.Printers.Enums.HardwareVersion.Inkspire2Clinical_V01)
            {
                return new Inkspire2ClinicalPrinter();
            }
            // The string-table entry is passed as the parameter name, and the rejected version is
            // passed as the actual value.
            throw new ArgumentOutOfRangeException(StringTable.GetMessage(47206), hardwareVersion, null);
        }

        public PrinterBase CreateFromGuid(System.Guid id, string name, float width,
            float depth, float height, int compWidth, int compDepth,
            Melvidor.Printers.Enums.ResinFileFormat format)
        {
            throw new NotImplementedException();
        }

        public PrinterBase CreateFromStrings(string id, string name, string width,
            string depth, string height, string compWidth, string compDepth, string format)
        {
            throw new NotImplementedException();
        }
    }
}
