/*
 * Maps a hardware version to its printer model, mostly by ranges of the enum's byte value tested
 * in ascending order. Each test only sets an upper bound, so a value takes the model of the first
 * range it falls below. For example, 45 gives Inkspire unless it equals one of the three exact
 * versions tested first.
 */
using System;
using Melvidor.Printers.Enums;

namespace PrinterModelMapping
{
    public static class HardwareVersionExtensions
    {
        public static PrinterModel ToPrinterModel(this HardwareVersion hardwareVersion)
        {
            if ((byte)hardwareVersion < 10) return PrinterModel.M200;
            if ((byte)hardwareVersion < 20) return PrinterModel.Inventure;
            if ((byte)hardwareVersion < 24) return PrinterModel.M300CN;
            if ((byte)hardwareVersion < 40) return PrinterModel.M200Plus;
            // These exact checks run only after every value below 40 has returned. They can
            // therefore only match values of 40 or more, and they win over the Inkspire range and
            // all later ranges.
            if (hardwareVersion == HardwareVersion.Inkspire2_V01) return PrinterModel.Inkspire2;
            if (hardwareVersion == HardwareVersion.Inkspire2Clinical_V01) return PrinterModel.Inkspire2Clinical;
            if (hardwareVersion == HardwareVersion.ActiveceraM) return PrinterModel.ActiveceraM;
            if ((byte)hardwareVersion < 50) return PrinterModel.Inkspire;
            if ((byte)hardwareVersion < 60) return PrinterModel.M300Plus;
            if ((byte)hardwareVersion < 70) return PrinterModel.M300Dual;
            if ((byte)hardwareVersion < 90) return PrinterModel.Apoller;
            if ((byte)hardwareVersion < 100) return PrinterModel.Endureal;
            // Reached only for values of 100 or more. CustomResin is the one value here with a
            // mapping, and anything else throws.
            if (hardwareVersion == HardwareVersion.CustomResin_V01) return PrinterModel.CustomResin;
            throw new NotImplementedException("Not implemented");
        }
    }
}
