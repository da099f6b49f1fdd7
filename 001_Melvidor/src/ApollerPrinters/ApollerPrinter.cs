/*
 * Describes the Apoller Cube by overriding the model, image, resource and capability values of
 * ResinPrinterBase with fixed constants, so each property returns the same value on every read and
 * adds no behaviour of its own.
 */
using Melvidor.Printers.Enums;

namespace ApollerPrinters
{
    public class ApollerPrinter : ResinPrinterBase
    {
        private readonly MachineSettings platformSupportsMetrics;

        public override string Model => "Apoller Cube";

        public override PrinterModel PrinterModel => PrinterModel.Apoller;

        public override MachineSettings PlatformSupportsMetrics => platformSupportsMetrics;

        public override DeviceType DeviceType => DeviceType.Usb3D;

        public override HardwareVersion HardwareVersion => HardwareVersion.Apoller_V01;

        /// <summary>
        /// The small and big images share a file name and differ only in the folder.
        /// </summary>
        public override string ImageUrl => "img/usbAll/small/apoller.jpg";

        public override string ResourceManagerName => "FormatConventer.ApollerPrinter";

        public override string BigImageUrl => "img/usbAll/big/apoller.jpg";

        public override string Technology => "FDM";

        public override bool DySliceProposeApply => true;
    }
}
