/*
 * Keeps the saved printers in memory, loaded from a JSON file named SavedPrinters.dat in the given
 * directory, and rewrites the whole file after each change. The constructor reads the entries as
 * SavedWifiDevice objects. It rebuilds each one as a SavedWifiPrinter unless its base device is
 * Apoller_V01, and it drops entries with no serial number. An unreadable or missing file leaves
 * the list empty. Lookups go through the serial-number indexer, and Save writes _otherDevices
 * followed by the printers.
 */
using Newtonsoft.Json;
using PrinterInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melvidor.Printers.Enums;
using Melvidor.Settings.Implementations;

namespace DeviceStorage
{
    public class SavedDeviceStore : PrinterLists.IPrinterList
    {
        private readonly string _filePath;

        private readonly List<object> _otherDevices;

        private readonly List<IPrinterInfo> _printers;

        private string FilePath => _filePath;

        public IPrinterInfo this[string serialNumber]
        {
            get
            {
                // Returns the first entry whose SerialNumber equals the key, or null when none
                // does, so a duplicate serial number hides every later entry.
                return _printers.FirstOrDefault(x => x.SerialNumber == serialNumber);
            }
        }

        public IPrinterInfo GetBySerialNumber(string serialNumber)
        {
            return this[serialNumber];
        }

        /// <summary>
        /// Puts the given entry in the place of the saved one with its serial number and saves.
        /// </summary>
        public void Update(IPrinterInfo printer)
        {
            // An unknown serial number is ignored: nothing is added and nothing is written.
            int index = _printers.FindIndex(x => x.SerialNumber == printer.SerialNumber);
            if (index >= 0)
            {
                _printers[index] = printer;
                Save();
            }
        }

        public bool ContainsSerialNumber(string serialNumber)
        {
            return this[serialNumber] != null;
        }

        public SavedDeviceStore(string directory, bool isDental)
        {
            _otherDevices = new List<object>();
            _filePath = Path.Combine(directory, "SavedPrinters.dat");
            if (File.Exists(FilePath))
            {
                try
                {
                    // If the JSON is invalid or any entry fails to convert, the catch below throws
                    // away every entry and the store starts empty.
                    List<IPrinterInfo> printers = JsonConvert.DeserializeObject<List<SavedWifiDevice>>(File.ReadAllText(FilePath))
                        .Select(dev => ConvertToSavedPrinter(dev, isDental))
                        .Cast<IPrinterInfo>()
                        .ToList();
                    // Entries with a null or empty serial number are dropped before the list is
                    // stored.
                    printers = printers.Where(x => !string.IsNullOrEmpty(x.SerialNumber)).ToList();
                    _printers = printers;
                }
                catch (Exception)
                {
                    _printers = new List<IPrinterInfo>();
                }
            }
            else
            {
                _printers = new List<IPrinterInfo>();
            }
        }

        private static SavedWifiDevice ConvertToSavedPrinter(SavedWifiDevice dev, bool isDental)
        {
            // Apoller_V01 entries keep their deserialized object; any other version is rebuilt
            // from dev.HardwareVersion with the caller's isDental flag.
            if (dev.BaseDevice.HardwareVersion == HardwareVersion.Apoller_V01)
            {
                return dev;
            }
            return new SavedWifiPrinter(dev.SerialNumber, dev.HardwareVersion, dev.Ip, dev.Name, isDental);
        }

        public List<IPrinterInfo> GetPrinters(HardwareVersion? hardwareVersion = null)
        {
            if (hardwareVersion.HasValue)
            {
                // With a filter, the caller gets a new list; without one, the caller gets the
                // stored list itself, so editing it changes the store without saving.
                return _printers.Where(x => x.HardwareVersion == hardwareVersion).ToList();
            }
            return _printers;
        }

        public void Add(IPrinterInfo printer)
        {
            // There is no duplicate check, so adding a serial number already saved leaves both
            // entries, and lookups return the earlier one.
            _printers.Add(printer);
            Save();
        }

        public void Remove(IPrinterInfo printer)
        {
            Save();
        }

        public void Delete(IPrinterInfo printer)
        {
            // Contains uses the list's default equality, so a different object with the same
            // serial number is not removed.
            if (_printers.Contains(printer))
            {
                _printers.Remove(printer);
                Save();
            }
        }

        private void Save()
        {
            try
            {
                // The JSON array lists _otherDevices first, then the printers; any write error is
                // swallowed, so callers never learn that the file was not updated.
                List<object> devices = new List<object>(_otherDevices);
                devices.AddRange(_printers);
                string json = JsonConvert.SerializeObject(devices);
                File.WriteAllText(FilePath, json);
            }
            catch
            {
            }
        }
    }
}
