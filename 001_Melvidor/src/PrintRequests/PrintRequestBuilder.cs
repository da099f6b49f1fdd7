using SliceData;
using System;
using System.Globalization;
using App.Slicing.Session;

namespace PrintRequests
{
    public static class PrintRequestBuilder
    {
        private static void SetFirmwareVersion(DocumentHeader header, ISlicingSession session)
        {
            // Settings are applied to the firmware before its version is read.
            session.Printer.GetFirmware().ApplySettings(session.Settings);
            Version version = new Version(StringResources.StringTable.GetMessage(43094));
            version = session.Printer.GetFirmware().GetVersion();
            // Each version part is cast to a byte, so a part above 255 wraps. An unset Build is -1
            // and becomes 255.
            header.SetFirmwareMajor((byte)version.Major);
            header.SetFirmwareMinor((byte)version.Minor);
            header.SetFirmwareBuild((byte)version.Build);
        }
        public static DocumentHeader BuildRequest(ISlicingSession session)
        {
            DocumentHeader header = new DocumentHeader();
            SetFirmwareVersion(header, session);
            header.SetHardwareVersion(session.Printer.HardwareVersion);
            header.PrintingProfile = session.Settings.PrintingProfile;
            header.NozzleDiameter = session.Settings.NozzleDiameter;
            header.LayerThickness = session.Settings.LayerThickness;
            header.Quality = session.Settings.Quality;
            header.Infill = session.Settings.Infill;
            // With automatic support off, 100 is written in place of the angle. The angle text is
            // parsed invariantly into a byte, so a value outside 0–255 or with a fraction throws.
            header.SetSupportAngle((byte)(session.Settings.AutomaticSupport ? byte.Parse(session.Settings.Angle.ToString(CultureInfo.InvariantCulture)) : 100));
            header.SupportLite = (byte)(session.Settings.SupportLite ? 1 : 0);
            header.SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion();
            // The raft layer count is truncated to a byte.
            header.SetRaftLayers((byte)session.Settings.RaftLayers);
            header.SetPrinterParameter1(session.Printer.GetPrinterInfo().Parameter1);
            header.SetPrinterParameter2(session.Printer.GetPrinterInfo().Parameter2);
            header.SetPrinterParameter3(session.Printer.GetPrinterInfo().Parameter3);
            header.SetPrinterParameter4(session.Printer.GetPrinterInfo().Parameter4);
            header.SetPrinterParameter5(session.Printer.GetPrinterInfo().Parameter5);
            header.SetFormatVersion(1);
            header.SetFormatRevision(1);
            // A null or empty SupportId is written as 0; any other value must parse as a byte or
            // this throws.
            header.SetSupportId(string.IsNullOrEmpty(session.Settings.PrintingProfile.SupportId) ? (byte)0 : byte.Parse(session.Settings.PrintingProfile.SupportId));
            return header;
        }
    }
}
