/*
 * Describes the Apoller printer as a post-processing device, with fixed model, hardware version
 * and device kind values; its name, image links and technology text are looked up from the shared
 * string table by numeric key.
 */
using DeviceKinds;
using FirmwareVersions;
using PrinterDefinitions;
using StringResources;
using Melvidor.Printers.Enums;

namespace ApollerPrinters
{
    public class ApollerPrinterInfo : PrinterDefinition
    {
        private readonly ProfileVersionTracker firmware;

        public override string Model => StringTable.GetMessage(46726);

        public override PrinterModel GetPrinterModel() => PrinterModel.Apoller;

        public override ProfileVersionTracker GetFirmware() => firmware;

        public override HardwareVersion HardwareVersion => HardwareVersion.Apoller_V01;

        public override DeviceKind GetPrinterSettings() => DeviceKind.PostProcessing;

        public override string ImageUrl => StringTable.GetMessage(46744);

        public override string GetThumbnailUrl() => StringTable.GetMessage(46894);

        public override string BigImageUrl => StringTable.GetMessage(47044);

        public override string Technology => StringTable.GetMessage(47196);

        /// <summary>
        /// Answers true unconditionally, since there is no feature argument to vary on.
        /// </summary>
        public override bool SupportsFeature() => true;
    }
}
