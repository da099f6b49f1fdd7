/*
 * Builds printer objects from one of three inputs: a printer model enum, a hardware version, or
 * the size and resolution of a custom resin printer, given either typed or as text. The two enum
 * switches cover a fixed set of printers and throw for any other value. The text path returns null
 * at the first field that fails to parse, so its callers must check for null.
 */
using System;
using System.Globalization;
using Melvidor.Printers.Enums;
using Printing.Models;
using PrinterDefinitions;
using App.M200Plus;
using M300PlusPrinters;
using M300Dual;
using Inkspire2Devices;
using ActiveceraMPrinters;
using ApollerPrinters;
using EndurealDevices;
using CustomResinPrinters;

namespace PrinterFactories
{
    public class PrinterFactory : IPrinterFactory
    {
        /// <summary>
        /// Only six models are handled. Any other value, including Apoller, which
        /// CreateFromHardwareVersion can build, throws NotImplementedException.
        /// </summary>
        public PrinterBase CreateFromPrinterModel(PrinterModel model)
        {
            switch (model)
            {
                case PrinterModel.M200Plus: return new M200PlusPrinter();
                case PrinterModel.M300Plus: return new M300PlusPrinter();
                case PrinterModel.M300Dual: return new M300DualPrinter();
                case PrinterModel.Endureal: return new EndurealPrinter();
                case PrinterModel.Inkspire2: return new Inkspire2Printer();
                case PrinterModel.ActiveceraM: return new ActiveceraMPrinter();
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Each printer class created here is stored as a PrinterDefinition, so the result is a
        /// model description rather than a PrinterBase.
        /// </summary>
        public PrinterDefinition CreateFromHardwareVersion(HardwareVersion hardwareVersion)
        {
            PrinterDefinition result;
            switch (hardwareVersion)
            {
                case HardwareVersion.M200Plus_V01:
                    result = new M200PlusPrinter();
                    break;
                case HardwareVersion.Inkspire2_V01:
                    result = new Inkspire2Printer();
                    break;
                case HardwareVersion.ActiveceraM:
                    result = new ActiveceraMPrinter();
                    break;
                case HardwareVersion.M300Plus_V01:
                    result = new M300PlusPrinter();
                    break;
                case HardwareVersion.M300Dual_V01:
                    result = new M300DualPrinter();
                    break;
                case HardwareVersion.Apoller_V01:
                    result = new ApollerPrinterInfo();
                    break;
                case HardwareVersion.Endureal_V01:
                    result = new EndurealPrinter();
                    break;
                case HardwareVersion.CustomResin_V01:
                    // A custom resin hardware version yields null, not an object. A
                    // CustomResinPrinter is built only by the two methods below, which take its
                    // dimensions.
                    result = null;
                    break;
                default:
                    // Any other value, including a number with no named enum member, throws and
                    // carries that value in the exception.
                    throw new ArgumentOutOfRangeException("hardwareVersion", hardwareVersion, null);
            }
            return result;
        }

        /// <summary>
        /// Passes every value straight to the CustomResinPrinter constructor, with no range check
        /// here.
        /// </summary>
        public PrinterBase CreateFromGuid(
            Guid id,
            string name,
            float width,
            float height,
            float length,
            int resolutionX,
            int resolutionY,
            ResinFileFormat fileFormat)
        {
            return new CustomResinPrinter(id, name, width, height, length, resolutionX, resolutionY, fileFormat);
        }

        public PrinterBase CreateFromStrings(
            string idText,
            string name,
            string widthText,
            string heightText,
            string lengthText,
            string resolutionXText,
            string resolutionYText,
            string fileFormatText)
        {
            // Fields are parsed in order, and the first failure returns null without saying which
            // field was bad. The name is passed through as given.
            if (!Guid.TryParse(idText, out Guid id))
                return null;

            // Sizes are parsed with the invariant culture, so "12.5" gives 12.5 on any machine.
            // Thousands separators are excluded, so "1,250" fails instead of becoming 1250.
            if (!float.TryParse(widthText, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float width))
                return null;

            if (!float.TryParse(heightText, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float height))
                return null;

            if (!float.TryParse(lengthText, NumberStyles.Any & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float length))
                return null;

            // Resolutions and the file format use int.TryParse with its default integer style and
            // the current culture, unlike the sizes above.
            if (!int.TryParse(resolutionXText, out int resolutionX))
                return null;

            if (!int.TryParse(resolutionYText, out int resolutionY))
                return null;

            if (!int.TryParse(fileFormatText, out int fileFormat))
                return null;

            // The cast accepts any parsed integer as a ResinFileFormat, whether or not it names a
            // defined member.
            return new CustomResinPrinter(id, name, width, height, length, resolutionX, resolutionY, (ResinFileFormat)fileFormat);
        }
    }
}
