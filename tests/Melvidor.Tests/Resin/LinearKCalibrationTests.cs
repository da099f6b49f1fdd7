using System;
using System.IO;
using System.Linq;
using System.Threading;
using ecOcGfXPnDpg3Otnt1E;
using Events.Args;
using Melvidor.GCode.Calibration;
using Melvidor.Tests.Configuration;
using Messaging.Optional;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using Printing.Enums;
using PrintJobs2;
using Xunit;

namespace Melvidor.Tests.Resin
{
    [Collection(nameof(Catalogs))]
    public class LinearKCalibrationTests
    {
        [Fact]
        public void The_calibration_print_draws_one_slow_fast_slow_line_per_k_step()
        {
            Catalogs.Load();
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => !p.IsResin);
            var tab = new PrintProject(pages.Context) { Printer = printer, Settings = printer.CurrentSettings() };
            pages.OpenTab(tab);
            // K from 0 to 0.1 in steps of 0.02: six lines, as SlicingController's RETRACT_ADVANCE mode slices it.
            var data = new LinearKData { StartK = 0f, EndK = 0.1f, Step = 0.02f, SlowSpeed = 1200, FastSpeed = 6000, SlowSpeedLength = 10, FastSpeedLength = 40, LineSpacing = 5 };
            var slicer = new LinearKCalibrationSlicer(tab, data);
            PrintErrorEventArgs result = null;
            using var done = new ManualResetEventSlim();
            slicer.AddCompletedHandler((s, e) => { result = e; done.Set(); });
            slicer.AddErrorHandler((s, e) => { result = e; done.Set(); });

            slicer.Slice();

            Assert.True(done.Wait(TimeSpan.FromMinutes(1)));
            Assert.Null(result.GetError());
            var moves = result.Job.GetLayers().OfType<OptionalFieldsMessage>().ToList();
            // The fast middle of each line has its own contour type; the slow ends another.
            Assert.Equal(6, moves.Count(m => m.GetMessageType() == ContourType.ModelContourOut));
            Assert.Equal(12, moves.Count(m => m.GetMessageType() == ContourType.ModelContourBottom));
        }
    }
}
