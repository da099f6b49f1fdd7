/*
 * Carries a printer's firmware version, two material IDs, nozzle diameter, serial number and
 * device ID as a JSON payload built once in the constructor and returned by GetRoute. It also
 * keeps the serial number on its own for the device identity interface. Its provider methods pass
 * straight through to NumberProvider's values, and submission uses the base class's
 * SubmitCommandAsync.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using App.Telemetry.Commands;
using DeviceIds;
using SampleValues;
using Devices.Identity;
using System.Collections.Generic;

namespace PrinterInfoReport
{
    public class PrinterInfoTelemetry : AApplicationReport, IDeviceIdProvider, IDeviceIdentity
    {
        private readonly string _serialNumber;
        private readonly string _route;

        public string SerialNumber => _serialNumber;
        public PrinterInfoTelemetry(string firmwareVersion, string firstMaterialId, string secondMaterialId, string nozzleDiameter, string serialNumber, int deviceId)
        {
            // Stored on its own as well as inside the payload, so SerialNumber can be read without
            // parsing the JSON.
            _serialNumber = serialNumber;
            _route = BuildPayload(firmwareVersion, firstMaterialId, secondMaterialId, nozzleDiameter, serialNumber, deviceId);
        }
        /// <summary>
        /// A new call to NumberProvider on each request. This object holds none of the result.
        /// </summary>
        public List<int> GetMonths() => NumberProvider.GetSampleIntervals();
        public int GetDeviceCount() => NumberProvider.GetDefaultLimit();
        public override int Id => 1;
        public override string GetRoute() => _route;
        private string BuildPayload(
            string firmwareVersion,
            string firstMaterialId,
            string secondMaterialId,
            string nozzleDiameter,
            string serialNumber,
            int deviceId) =>
            JsonConvert.SerializeObject(new Data
            {
                deviceId = deviceId.ToString(),
                serialNumber = serialNumber,
                firmwareVersion = firmwareVersion,
                firstMaterialId = firstMaterialId,
                secondMaterialId = secondMaterialId,
                nozzleDiameter = nozzleDiameter
            });
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash) => await SubmitCommandAsync(applicationVersion, userId, appId, appHash);

        /// <summary>
        /// The property names become the JSON keys exactly as written, including their lowercase
        /// first letters.
        /// </summary>
        private class Data
        {
            public string deviceId { get; set; }
            public string serialNumber { get; set; }
            public string firmwareVersion { get; set; }
            public string firstMaterialId { get; set; }
            public string secondMaterialId { get; set; }
            public string nozzleDiameter { get; set; }
        }
        
    }
}
