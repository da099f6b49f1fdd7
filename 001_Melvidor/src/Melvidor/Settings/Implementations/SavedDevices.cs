/*
 * Extends SavedWifiDevice with printer state that lives only at runtime: a preview image, Zcode
 * data and the last firmware failsafe reason. All of these are JsonIgnore, so they stay out of the
 * saved file but are added when the entry is turned into a dictionary. FirmwareFailsafeReason
 * holds the source, reason and error code of a failsafe alert as strings.
 */
using Microsoft.Extensions.DependencyInjection.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NLog.Config;
using Printing.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melvidor.Settings.Implementations
{
    public class SavedWifiPrinter : SavedWifiDevice
    {
        /// <summary>
        /// BasePrinter stores Hardware Version, Hardware Type and Printer Model
        /// </summary>
        [JsonIgnore]
        public PrinterBase BasePrinter => (PrinterBase)BaseDevice;

        /// <summary>
        /// Printer Preview
        /// </summary>
        [JsonIgnore]
        public string PreviewImage;

        private Dictionary<string, object> _ZcodeData;
        [JsonIgnore]
        public Dictionary<string, object> ZcodeData
        {
            get => _ZcodeData;
            set => _ZcodeData = value;
        }

        private FirmwareFailsafeReason _FirmwareFailsafeMessage;
        [JsonIgnore]
        public FirmwareFailsafeReason FirmwareFailsafeMessage
        {
            get => _FirmwareFailsafeMessage;
            set => _FirmwareFailsafeMessage = value;
        }

        /// <summary>
        /// Newtonsoft calls this constructor when deserializing and matches JSON properties to the
        /// parameter names; both runtime members start empty rather than null.
        /// </summary>
        [JsonConstructor]
        public SavedWifiPrinter(string serialNumber, Printers.Enums.HardwareVersion hardwareVersion, string ip, string name, bool isDental) : base(serialNumber, hardwareVersion, ip, name, isDental)
        {
            ZcodeData = new Dictionary<string, object>();
            FirmwareFailsafeMessage = new FirmwareFailsafeReason();
        }

        public override Dictionary<string, object> ToDictionary()
        {
            Dictionary<string, object> result = base.ToDictionary();
            // Dictionary.Add throws ArgumentException if the base dictionary already holds either
            // key.
            result.Add("FirmwareFailsafeMessage", FirmwareFailsafeMessage);
            result.Add("ZcodeData", ZcodeData);
            return result;
        }
    }

    public class FirmwareFailsafeReason
    {
        public string FailsafeAlertSource;
        public string FailsafeAlertReason;
        public string ErrorCode;
    }
}
