/*
 * Builds a DocumentHeader from a slicing session. SetFirmwareVersion applies the printer firmware
 * to the session settings and writes the firmware's latest version into three header bytes.
 * BuildRequest then copies printer geometry, print settings, the software version and fixed format
 * numbers into the header. The class keeps no state, and each call returns a new header.
 */
using System;
using System.Globalization;
using App.Slicing.Session;
using SliceData;

namespace PrintRequests
{
    public static class PrintRequestBuilder
    {
        /// <summary>
        /// Applies the firmware to session.Settings before reading the latest version, so
        /// BuildRequest calls it before copying any settings.
        /// </summary>
        private static void SetFirmwareVersion(DocumentHeader header, ISlicingSession session)
        {
            session.Printer.GetFirmware().Apply(session.Settings);
            Version version = new Version(StringResources.StringTable.GetMessage(43094));
            version = session.Printer.GetFirmware().TakeLatestVersion();
            // The firmware version fills the three bytes the preview service reads back as the
            // version (GetFanSpeed, GetBedTemperature, GetInfillMode). Each version part is cast
            // to a byte, so a part above 255 wraps. An unset Build is -1
            // and becomes 255.
            header.SetFanSpeed((byte)version.Major);
            header.SetBedTemperature((byte)version.Minor);
            header.SetInfillMode((byte)version.Build);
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
            // With automatic support on, the support angle is sent as a byte, formatted with the
            // invariant culture so no local decimal separator appears; an Angle of 45 gives 45,
            // while a fractional angle or one above 255 makes byte.Parse throw. With automatic
            // support off, the byte is 100.
            header.SetFilamentType((byte)(session.Settings.AutomaticSupport ? byte.Parse(session.Settings.Angle.ToString(CultureInfo.InvariantCulture)) : 100));
            header.SupportLite = (byte)(session.Settings.SupportLite ? 1 : 0);
            header.SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion();
            header.SetRaftHeight(session.Settings.RaftLayers);
            header.SetBedWidth(session.Printer.PrinterKind().Left);
            header.SetBedDepth(session.Printer.PrinterKind().Top);
            header.SetBedHeight(session.Printer.PrinterKind().Right);
            header.SetFeedRate(session.Printer.PrinterKind().Bottom);
            header.SetTravelSpeed(session.Printer.PrinterKind().Margin);
            header.SetFormatVersion(1);
            header.SetMinorVersion(1);
            // A null or empty SupportId sends 0; otherwise it must be decimal text from 0 to 255,
            // so "3" gives 3.
            header.SetSupportFlag(string.IsNullOrEmpty(session.Settings.PrintingProfile.SupportId) ? (byte)0 : byte.Parse(session.Settings.PrintingProfile.SupportId));
            return header;
        }
    }
}
