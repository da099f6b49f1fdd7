using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.GCode.Calibration;
using Melvidor.Tests.Configuration;
using Messaging.Optional;
using Newtonsoft.Json;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using Printing.Enums;
using PrintProjects;
using Xunit;

namespace Melvidor.Tests.Resin
{
    [Collection(nameof(Catalogs))]
    public class LinearKCalibrationTests
    {
        [Fact]
        public void The_calibration_print_from_the_preview_page_stops_at_its_print_request()
        {
            Catalogs.Load();
            var pages = ResinSliceTests.PreviewPages();
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => !p.IsResin);
            var tab = pages.OpenTab(printer);
            pages.Context.SetWindowsById(new Dictionary<int, App.Slicing.Session.ISlicingSession> { [0] = tab });
            // K from 0 to 0.1 in steps of 0.02: six lines. The page asks for it by the dual material's name, the pattern in the support material's place.
            var data = new LinearKData { StartK = 0f, EndK = 0.1f, Step = 0.02f, SlowSpeed = 1200, FastSpeed = 6000, SlowSpeedLength = 10, FastSpeedLength = 40, LineSpacing = 5 };

            pages.Call("ProjectPreviewService", "Slice", ("material", Strings.Interface_Settings_Dual), ("supportMaterial", JsonConvert.SerializeObject(data)), ("nozzleDiameter", null), ("layerThickness", null),
                ("path", ""), ("sn", ""), ("deviceId", ""), ("name", ""), ("isPrintOnDevice", false));

            // The calibration's print request stops at its hidden default firmware version, which
            // Version can't parse, before any line is drawn; the page logs the failed job.
            string log = Pages.ErrorLog(pages.Context.AppDataPath);
            Assert.Contains("System.ArgumentException", log);
            Assert.Contains("LinearKCalibrationSlicer.Slice", log);
            Assert.Null(tab.ZCode);
        }
    }
}
