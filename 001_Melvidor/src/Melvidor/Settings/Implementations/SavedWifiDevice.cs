/*
 * Holds a networked printer's identity and live status. Serial, hardware version, IP, name and the
 * unsupported-firmware flag go through Newtonsoft.Json, while runtime status is marked JsonIgnore.
 * The constructor builds a PrinterDefinition from the hardware version with one of two factories,
 * and DeviceType is read from it. A string-keyed Data bag, reached through the indexer, holds
 * extra status that ToDictionary merges with fixed fields for ToJson. Equals, GetHashCode and ==
 * compare serial number only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Devices;
using Newtonsoft.Json;
using PrinterDefinitions;
using PrinterInfo;
using Melvidor.Printers.Enums;
using DeviceKinds;

namespace Melvidor.Settings.Implementations
{
    public class SavedWifiDevice : IPrinterInfo
    {
        /// <summary>
        /// Built from the hardware version in the constructor rather than serialized; DeviceType
        /// reads from it.
        /// </summary>
        [JsonIgnore]
        public PrinterDefinition BaseDevice;
        /// <summary>
        /// ToDictionary emits FirmwareMessage and PauseMessage, and a non-null PauseMessage makes
        /// HasMessage return true.
        /// </summary>
        [JsonIgnore]
        public string FirmwareMessage;
        [JsonIgnore]
        public int PauseReason;
        [JsonIgnore]
        public string PauseMessage;
        
        private string _serialNumber;
        private HardwareVersion _hardwareVersion;
        private string _ip;
        private string _name;
        private bool _isResponding;
        private bool _isUnsupportedFirmware;
        private string _firmwareVersion;
        private Dictionary<string, object> _data;
        private Tuple<string, string> _updateData;

        /// <summary>
        /// Newtonsoft calls this when deserializing and matches JSON properties to parameters by
        /// name. isDental only selects which factory builds BaseDevice and is not stored on the
        /// object.
        /// </summary>
        [JsonConstructor]
        public SavedWifiDevice(string serialNumber, HardwareVersion hardwareVersion, string ip, string name, bool isDental)
        {
            SerialNumber = serialNumber;
            HardwareVersion = hardwareVersion;
            Ip = ip;
            Name = name;
            Data = new Dictionary<string, object>();
            FirmwareMessage = null;
            PauseMessage = null;
            BaseDevice = isDental ? new ClinicalPrinterFactories.PrinterFactory().CreateFromHardwareVersion(hardwareVersion) : new PrinterFactories.PrinterFactory().CreateFromHardwareVersion(hardwareVersion);
            IsUnsupportedFirmware = false;
        }
        
        /// <summary>
        /// Reads return null for an absent key instead of throwing; writes add or overwrite, so a
        /// key set twice keeps the last value.
        /// </summary>
        public object this[string param]
        {
            get => Data.ContainsKey(param) ? Data[param] : null;

            set
            {
                if (Data.ContainsKey(param))
                {
                    Data[param] = value;
                }

                else
                {
                    Data.Add(param,value);
                }
            }
        }
        
        public string SerialNumber
        {
            get => _serialNumber;
            set => _serialNumber = value;
        }

        public HardwareVersion HardwareVersion
        {
            get => _hardwareVersion;
            set => _hardwareVersion = value;
        }

        public string Ip
        {
            get => _ip;
            set => _ip = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Computed on each read from BaseDevice, so it needs BaseDevice to be set.
        /// </summary>
        [JsonIgnore]
        public DeviceKind DeviceType => BaseDevice.GetPrinterSettings();

        [JsonIgnore]
        public bool IsResponding
        {
            get => _isResponding;
            set => _isResponding = value;
        }

        /// <summary>
        /// Unlike the other status members this has no JsonIgnore, so it is written and read back
        /// along with the identity fields.
        /// </summary>
        public bool IsUnsupportedFirmware
        {
            get => _isUnsupportedFirmware;
            set => _isUnsupportedFirmware = value;
        }

        [JsonIgnore]
        public string FirmwareVersion
        {
            get => _firmwareVersion;
            set => _firmwareVersion = value;
        }

        [JsonIgnore]
        public Dictionary<string, object> Data
        {
            get => _data;
            set => _data = value;
        }

        [JsonIgnore]
        public Tuple<string, string> FirmwareUpdateData
        {
            get => _updateData;
            set => _updateData = value;
        }

        /// <summary>
        /// Builds a flat map of fixed fields, then copies in every Data entry. SerialNumber must be
        /// non-null because its whitespace is filtered out character by character, e.g. "AB 12 3"
        /// becomes "AB123". FirmwareUpdateData is always emitted as an object, with null Version
        /// and Details when no update data is set.
        /// </summary>
        public virtual Dictionary<string, object> ToDictionary()
        {
            var modelDictionary = new Dictionary<string, object>
            {
                { "Name", Name },
                { "IP", Ip },
                { "SerialNumber", new string(SerialNumber.Where(c => !char.IsWhiteSpace(c)).ToArray()) },
                { "IsResponding", IsResponding },
                { "FirmwareMessage", FirmwareMessage },
                { "PauseMessage", PauseMessage },
                {
                    "FirmwareUpdateData", new FirmwareUpdateInfo
                    {
                        Version = FirmwareUpdateData?.Item1,
                        Details = FirmwareUpdateData?.Item2
                    }
                },
                { "IsUnsupportedFirmware", IsUnsupportedFirmware }
            };

            // Dictionary.Add throws when the key is already present. A Data key equal to a fixed
            // name such as "Name" therefore makes this method throw, and ToJson turns that into an
            // empty string.
            foreach (var item in Data)
            {
                modelDictionary.Add(item.Key, item.Value);
            }

            return modelDictionary;
        }

        /// <summary>
        /// Any exception while building or serializing yields an empty string instead of
        /// propagating.
        /// </summary>
        public string ToJson()
        {
            try
            {
                return JsonConvert.SerializeObject(ToDictionary());
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Ordinal comparison of serial numbers only; IP, name and status are ignored.
        /// </summary>
        protected bool Equals(SavedWifiDevice other)
        {
            return string.Equals(SerialNumber, other.SerialNumber);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires identical runtime types, whereas the == operator below compares serials
            // regardless of type.
            return obj.GetType() == GetType() && Equals((SavedWifiDevice) obj);
        }

        /// <summary>
        /// True when a pause message exists, when a stored FirmwareError's text is not "0", or when
        /// PrintProgressInfo reads readFirmware or writeFirmware. Values are compared through
        /// ToString, so a stored integer 0 also counts as no error.
        /// </summary>
        public bool HasMessage()
        {
            var hasFirmwareStatus = false;

            if (Data.ContainsKey("PrintProgressInfo"))
            {
                hasFirmwareStatus = new[] {"readFirmware", "writeFirmware"}.Contains(Data["PrintProgressInfo"].ToString());
            }

            var hasFirmwareError = false;

            if (Data.ContainsKey("FirmwareError"))
            {
                hasFirmwareError = Data["FirmwareError"].ToString() != "0";
            }

            return PauseMessage != null || hasFirmwareError || hasFirmwareStatus;
        }

        public override int GetHashCode()
        {
            // Uses only the serial, so it agrees with Equals; a null serial hashes to 0.
            return (SerialNumber != null ? SerialNumber.GetHashCode() : 0) * 397;
        }

        /// <summary>
        /// Two null references compare equal, and so do a null reference and a device whose serial
        /// is null, since both sides become null.
        /// </summary>
        public static bool operator ==(SavedWifiDevice a, SavedWifiDevice b)
        {
            return a?.SerialNumber == b?.SerialNumber;
        }

        public static bool operator !=(SavedWifiDevice a, SavedWifiDevice b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Shape of the nested FirmwareUpdateData object in the ToDictionary output.
        /// </summary>
        protected class FirmwareUpdateInfo
        {
            public string Version;
            public string Details;
        }
    }
}
