/*
 * Reports a printer's serial number and device ID as a two-field JSON payload under identifier 2.
 * The payload is built in the constructor and returned unchanged by GetRoute. The serial number is
 * also kept for SerialNumber, and submission defers to the base class's SubmitCommandAsync.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using App.Telemetry.Commands;
using Devices.Identity;

namespace PrinterSerial
{
    public class PrinterSerialTelemetry : AApplicationReport, IDeviceIdentity
    {
        private readonly string _serialNumber;
        private readonly string _route;

        public string SerialNumber => _serialNumber;
        public PrinterSerialTelemetry(string serialNumber, int deviceId)
        {
            _serialNumber = serialNumber;
            _route = BuildPayload(serialNumber, deviceId);
        }
        public override int Id => 2;
        public override string GetRoute() => _route;
        /// <summary>
        /// The device ID is turned into text, so 7 serializes as "7". A null serial number becomes
        /// a JSON null under Newtonsoft's defaults.
        /// </summary>
        private string BuildPayload(string serialNumber, int deviceId) => JsonConvert.SerializeObject(new Data { deviceId = deviceId.ToString(), serialNumber = serialNumber });
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash) => await SubmitCommandAsync(applicationVersion, userId, appId, appHash);

        private class Data
        {
            public string deviceId { get; set; }
            public string serialNumber { get; set; }
        }
    }
}
