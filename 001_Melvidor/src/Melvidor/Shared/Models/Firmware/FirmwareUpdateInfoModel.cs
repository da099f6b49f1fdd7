/*
 * Describes a firmware build with four strings: build number, version name, printer name and
 * timestamp.
 */
namespace Melvidor.Shared.Models.Firmware
{
    public class FirmwareUpdateInfoModel
    {
        public string build_number { get; set; }

        public string version_name { get; set; }

        public string printer_name { get; set; }

        public string timestamp { get; set; }
    }
}
