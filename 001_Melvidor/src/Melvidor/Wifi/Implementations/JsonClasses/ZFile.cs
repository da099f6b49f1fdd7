using FluentFTP;

namespace Melvidor.Wifi.Implementations.JsonClasses
{
    /// <summary>
    /// An entry of a printer's storage, as listed over FTP.
    /// </summary>
    public class ZFile
    {
        public string Name;
        public string FullName;
        public FtpFileSystemObjectType Type;
        public long Size;

        public ZFile(FtpListItem item)
        {
            Name = item.Name;
            FullName = item.FullName;
            Type = item.Type;
            Size = item.Size;
        }
    }
}
