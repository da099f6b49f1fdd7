/*
 * Contract for a printer record with serial number, hardware version, IP, name, response and
 * firmware state, and a free-form Data dictionary; the record converts to a dictionary or JSON and
 * reports whether it has a message.
 */
using System;
using System.Collections.Generic;
using Melvidor.Printers.Enums;

namespace PrinterInfo
{
    public interface IPrinterInfo
    {
        /// <summary>
        /// A string indexer reads and writes entries by key.
        /// </summary>
        object this[string key] { get; set; }

        string SerialNumber { get; set; }

        HardwareVersion HardwareVersion { get; set; }

        string Ip { get; set; }

        string Name { get; set; }

        bool IsResponding { get; set; }

        bool IsUnsupportedFirmware { get; set; }

        string FirmwareVersion { get; set; }

        Dictionary<string, object> Data { get; set; }

        Tuple<string, string> FirmwareUpdateData { get; set; }

        Dictionary<string, object> ToDictionary();

        string ToJson();

        bool Equals(object obj);

        bool HasMessage();

        int GetHashCode();
    }
}
