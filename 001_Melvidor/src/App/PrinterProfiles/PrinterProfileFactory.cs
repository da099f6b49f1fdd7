/*
 * Picks the filament usage calculator for a hardware version by first mapping the version to a
 * PrinterModel. M200Plus, M300Plus, M300Dual and Endureal each get their own calculator, and the
 * four resin models share the resin calculator. Every call builds a new instance. Any other model
 * throws NotImplementedException, whose message is a string-table text followed by the hardware
 * version.
 */
using FilamentUsage.Base;
using FilamentUsage.Single;
using FilamentUsage.Dense;
using FilamentUsage.Support;
using App.PrinterProfiles.Endureal;
using PrinterModelMapping;
using Melvidor.Printers.Enums;

namespace App.PrinterProfiles {
    public static class PrinterProfileFactory {
        public static FilamentUsageCalculator CreateProfile(HardwareVersion hardwareVersion) {
            switch (HardwareVersionExtensions.ToPrinterModel(hardwareVersion)) {
                case PrinterModel.M200Plus:
                    return new SingleFilamentCalculator();
                case PrinterModel.M300Plus:
                    return new DenseSingleFilamentCalculator();
                case PrinterModel.Inkspire2:
                case PrinterModel.Inkspire2Clinical:
                case PrinterModel.ActiveceraM:
                case PrinterModel.CustomResin:
                    return new FilamentUsage.Resin.FilamentUsageCalculator();
                case PrinterModel.M300Dual:
                    return new SupportAwareCalculator();
                case PrinterModel.Endureal:
                    return new EndurealDensityCalculator();
                default:
                    throw new System.NotImplementedException(StringResources.StringTable.GetMessage(94772) + hardwareVersion.ToString());
            }
        }
    }
}
