/*
 * Describes a printer model for display and lookup. Subclasses must supply the model name, image,
 * firmware tracker, model enum, hardware version and device kind. Company, technology, big image
 * and thumbnail have defaults, and both image variants reuse ImageUrl unless overridden.
 */
using Melvidor.Printers.Enums;
using Melvidor.Configuration.Interfaces;
using FirmwareVersions;
using DeviceKinds;

namespace PrinterDefinitions
{
    public abstract class PrinterDefinition
    {
        public abstract string Model { get; }
        public virtual string Company => "Melvidor";
        public virtual string Technology => "Resin (DLP)";
        public abstract string ImageUrl { get; }
        public virtual string BigImageUrl => ImageUrl;
        public virtual string GetThumbnailUrl() => ImageUrl;
        public virtual bool HasExtendedFeatures() => false;
        public abstract bool SupportsFeature();
        public abstract ProfileVersionTracker GetFirmware();
        public abstract PrinterModel GetPrinterModel();
        public abstract HardwareVersion HardwareVersion { get; }
        public abstract DeviceKind GetPrinterSettings();
    }
}
