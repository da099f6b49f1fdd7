/*
 * Inkspire 2 Clinical printer built on the Inkspire 2 printer, swapping in its own identifier,
 * hardware version Inkspire2Clinical_V01, model name, images and
 * Inkspire2ClinicalPrintingSettings, and reporting Zcs3d as both its resin file format and its
 * ZCode type.
 */
using System;
using Inkspire2Devices;
using StringResources;
using Melvidor.Configuration;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.Inkspire2Clinical;

namespace Inkspire2ClinicalDevices
{
    public class Inkspire2ClinicalPrinter : Inkspire2Printer
    {
        private Guid _guid;
        private readonly HardwareVersion _hardwareVersion;

        /// <summary>
        /// The constructor leaves the field empty, so the first read stores the fixed identifier
        /// and every later read returns it.
        /// </summary>
        public override Guid Id => _guid != Guid.Empty ? _guid : _guid = new Guid("D22995D9-3D49-4E01-A078-7016BAA96CB2");
        public override HardwareVersion HardwareVersion => _hardwareVersion;
        public override string Model => "Inkspire 2 Clinical";
        public override PrinterModel GetPrinterModel() => PrinterModel.Inkspire2Clinical;
        public override string ImageUrl => "http://www.printer-vendor.example/solvitec/inkspire-2/img/01.png";
        public override string GetThumbnailUrl() => StringTable.GetMessage(44122);
        public override string BigImageUrl => "http://www.printer-vendor.example/solvitec/inkspire-2/img/01.png";
        public override PrintSettings CurrentSettings() => new Inkspire2ClinicalPrintingSettings();
        public override ResinFileFormat ResinFormat() => ResinFileFormat.Zcs3d;
        public override ZCodeType ZCodeType => ZCodeType.Zcs3d;

        public Inkspire2ClinicalPrinter()
        {
            _guid = Guid.Empty;
            _hardwareVersion = HardwareVersion.Inkspire2Clinical_V01;
        }
    }
}
