/*
 * Chooses the item-event handler for a printer: null for the M300Dual and Endureal models,
 * otherwise a new LayerOrderAdjuster, so callers must handle null.
 */
using ItemEvents;
using App.LayerOrdering;
using PrinterModelMapping;
using Printing.Models;
using Melvidor.Printers.Enums;

namespace App.Printing.Support;

public static class SupportFactory
{
    public static IItemEvents CreateSupportSettings(PrinterBase printer)
    {
        var printerModel = HardwareVersionExtensions.ToPrinterModel(printer.HardwareVersion);
        if (printerModel == PrinterModel.M300Dual || printerModel == PrinterModel.Endureal)
        {
            return null;
        }

        return new LayerOrderAdjuster();
    }
}
