/*
 * Describes a print report with identifier 6. It reads the printer model, the slicing settings'
 * profile identifiers, the elapsed slicing time and the support state from a slicing session, and
 * serializes them with a caller-supplied print ID and report text into one JSON string. Submission
 * goes through the base class's SubmitCommandAsync.
 */
using System;
using System.Threading.Tasks;
using App.Slicing.Session;
using Newtonsoft.Json;
using App.Telemetry.Commands;

namespace PrintReport
{
    public class PrintReportTelemetry : AApplicationReport
    {
        private readonly string _route;

        public override int Id => 6;
        public override string GetRoute() => _route;
        /// <summary>
        /// Every session member is dereferenced directly, so session and its Printer and Settings
        /// parts must be non-null when this runs. The printer model enum is sent as its integer
        /// value.
        /// </summary>
        private string BuildPayload(string printId, ISlicingSession session, string report) => JsonConvert.SerializeObject(new Data
        {
            printID = printId,
            printerModel = (int)session.Printer.GetPrinterModel(),
            material = session.Settings.PrintingProfile.Id,
            nozzle = session.Settings.NozzleDiameter.Id,
            layer = session.Settings.LayerThickness.Id,
            infill = session.Settings.Infill.Id,
            quality = session.Settings.Quality.Id,
            report = report,
            slicingTime = new TimeSpan(session.GetElapsedTicks()).TotalSeconds,
            supportVisited = session.GetSupportState().IsVisited()
        });
        public override async Task<bool> SubmitAsync(string applicationVersion, string userId, int appId, string appHash) => await SubmitCommandAsync(applicationVersion, userId, appId, appHash);
        
        private class Data
        {
            public string printID { get; set; }
            public bool supportVisited { get; set; }
            public double slicingTime { get; set; }
            public int printerModel { get; set; }
            public string material { get; set; }
            public string nozzle { get; set; }
            public string layer { get; set; }
            public string quality { get; set; }
            public string infill { get; set; }
            public string report { get; set; }
        }
    }
}
