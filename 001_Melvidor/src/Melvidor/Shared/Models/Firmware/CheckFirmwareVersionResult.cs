/*
 * Result of a firmware version check: version, version name, download URL and a success flag.
 */
namespace Melvidor.Shared.Models.Firmware
{
    public class CheckFirmwareVersionResult
    {
        public string FirmwareVersion { get; set; }

        public string DownloadURL { get; set; }

        public bool WasSuccesfull { get; set; }

        public string VersionName { get; set; }
    }
}
