/*
 * Builds a JSON payload from an error's type, message and stack trace once, in the constructor,
 * and returns that same string from GetRoute on every call. SubmitAsync adds nothing of its own
 * and passes its arguments on to the base class's SubmitCommandAsync.
 */
using System.Threading.Tasks;
using App.Telemetry.Commands;
using Newtonsoft.Json;

namespace ErrorReport
{
    public class ErrorReportTelemetry : AApplicationReport
    {
        private readonly string _route;

        public ErrorReportTelemetry(string type, string message, string stackTrace) => _route = BuildPayload(type, message, stackTrace);

        /// <summary>
        /// Fixed report identifier for error reports. Each report class here returns a different
        /// number.
        /// </summary>
        public override int Id => 5;
        public override string GetRoute() => _route;
        /// <summary>
        /// With Newtonsoft's default settings, a null argument is written as a JSON null rather
        /// than left out.
        /// </summary>
        private string BuildPayload(string type, string message, string stackTrace) => JsonConvert.SerializeObject(new Data
        {
            type = type,
            message = message,
            stackTrace = stackTrace
        });
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash) => await SubmitCommandAsync(applicationVersion, userId, appId, appHash);

        private class Data
        {
            public string type { get; set; }
            public string message { get; set; }
            public string stackTrace { get; set; }
        }
    }
}
