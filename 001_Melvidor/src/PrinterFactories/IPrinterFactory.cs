/*
 * Builds printers from a model, typed values or strings, and builds a PrinterDefinition from a
 * hardware version; the string overload takes the same eight fields unparsed, so implementers
 * handle parsing and bad input.
 */
using System;
using PrinterDefinitions;
using Printing.Models;
using Melvidor.Printers.Enums;

namespace PrinterFactories
{
    public interface IPrinterFactory
    {
		PrinterBase CreateFromPrinterModel(PrinterModel model);
		PrinterDefinition CreateFromHardwareVersion(HardwareVersion hardwareVersion);
		PrinterBase CreateFromGuid(Guid id, string name, float width, float depth, float height, int resolutionX, int resolutionY, ResinFileFormat fileFormat);
		PrinterBase CreateFromStrings(string id, string name, string width, string depth, string height, string resolutionX, string resolutionY, string fileFormat);
	}
}
