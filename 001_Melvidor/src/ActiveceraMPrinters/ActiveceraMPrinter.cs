using Melvidor.Configuration;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.ActiveceraM;
using System;
using Inkspire2Devices;

namespace ActiveceraMPrinters
{
    /// <summary>
    /// Represents the ActiveceraM printer
    /// </summary>
    public class ActiveceraMPrinter : Inkspire2Printer
    {
        /// <summary>
        /// Empty marks an id that has not been assigned yet; the Id getter fills it in.
        /// </summary>
        private Guid _id = Guid.Empty;
        /// <summary>
        /// Fixed hardware version; this printer model has no per-instance variation.
        /// </summary>
        private readonly HardwareVersion _version = HardwareVersion.ActiveceraM;

        /// <summary>
        /// <see cref="Inkspire2Printer.Id"/>
        /// </summary>
        public override Guid Id => _id == Guid.Empty ?
            _id = new Guid("bfa2987c-e580-4128-83d2-f535e9d06a4e") : _id;

        /// <summary>
        /// <see cref="Inkspire2Printer.HardwareVersion"/>
        /// </summary>
        public override HardwareVersion HardwareVersion => _version;

        /// <summary>
        /// <see cref="Inkspire2Printer.Company"/>
        /// </summary>
        public override string Company => "Melvidor Poland";

        /// <summary>
        /// <see cref="Inkspire2Printer.Model"/>
        /// </summary>
        public override string Model => "ActiveceraM";

        /// <summary>
        /// <see cref="Inkspire2Printer.GetPrinterModel"/>
        /// </summary>
        public override PrinterModel GetPrinterModel()
        {
            return PrinterModel.ActiveceraM;
        }

        /// <summary>
        /// <see cref="Inkspire2Printer.ImageUrl"/>
        /// </summary>
        public override string ImageUrl => "Resources/Images/Printers/ActiveceraM.png";

        /// <summary>
        /// <see cref="Inkspire2Printer.GetThumbnailUrl"/>
        /// </summary>
        public override string GetThumbnailUrl()
        {
            return "Resources/Images/Printers/ActiveceraM_Icon.png";
        }

        /// <summary>
        /// <see cref="Inkspire2Printer.BigImageUrl"/>
        /// </summary>
        public override string BigImageUrl => "Resources/Images/Printers/ActiveceraM_Big.jpg";

        /// <summary>
        /// <see cref="Inkspire2Printer.CurrentSettings"/>
        /// </summary>
        public override PrintSettings CurrentSettings()
        {
            // A new settings instance is returned on each call.
            return new ActiveceraMPrintingSettings();
        }

        /// <summary>
        /// <see cref="Inkspire2Printer.ResinFormat"/>
        /// </summary>
        public override ResinFileFormat ResinFormat()
        {
            // Output uses the AmCoe file format, matching the ZCodeType below.
            return ResinFileFormat.AmCoe;
        }

        /// <summary>
        /// <see cref="Inkspire2Printer.ZCodeType"/>
        /// </summary>
        public override ZCodeType ZCodeType => ZCodeType.AmCoe;
    }
}
