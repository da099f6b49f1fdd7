using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App.State;
using Melvidor.Data;
using Melvidor.View.Implementations;
using Microsoft.Extensions.DependencyInjection;
using PrintJobs2;
using PrinterCatalog;
using WebBridge;
using Xunit;

namespace Melvidor.Tests.Models
{
    /// <summary>
    /// The page's thin-wall analysis (ProjectAnalysisService.DetectThinWalls) reached through the
    /// bridge on an FDM project tab, reading the share of thin cells the page is sent.
    /// </summary>
    public class ThinWallPageTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly ServiceProvider _services;
        private readonly PrintProject _tab;

        public ThinWallPageTests()
        {
            Melvidor.Tests.Configuration.Catalogs.Load();
            _services = ProgramServices.Build(_dir);
            var context = _services.GetRequiredService<IApplicationContext>();
            _tab = new PrintProject(context) { Printer = _services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => !p.IsResin) };
            _tab.Settings = _tab.Printer.CurrentSettings();
            context.SetWindowsById(new Dictionary<int, App.Slicing.Session.ISlicingSession> { [0] = _tab });
            context.SetCurrentWindow(_tab);
            Page.Sent.Clear();
        }

        public void Dispose()
        {
            _services.Dispose();
            try
            {
                Directory.Delete(_dir, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The page side of the bridge, keeping the events and scripts it is sent.</summary>
        public class Page : Melvidor.Tests.Configuration.Pages.Page
        {
            internal static readonly ConcurrentQueue<(string Name, string Text)> Sent = new();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name is nameof(IWebBridge.FireEvent) or nameof(IWebBridge.InvokeJs))
                    Sent.Enqueue((method.Name, (string)args[^1]));
                return base.Invoke(method, args);
            }
        }

        /// <summary>Runs the analysis as the page's button calls it and returns the share of thin cells sent.</summary>
        private double ThinShare(Model3 model)
        {
            _tab.Models.Add(model);
            new ServiceResolver(_services).GetService("ProjectAnalysisService", DispatchProxy.Create<IWebBridge, Page>())
                .Invoke("DetectThinWalls", new Dictionary<string, object> { ["isCompleted"] = false, ["xyThreshold"] = 0.5f, ["layerHeight"] = 0.2f });
            for (int i = 0; i < 200 && !Page.Sent.Any(s => s.Text.Contains("\"MessageId\"")); i++)
                Thread.Sleep(50);

            Assert.Contains(Page.Sent, s => s.Text.Contains($"\"MessageId\":{MessageIdThinWallShowed}"));
            return double.Parse(Page.Sent.Single(s => s.Name == nameof(IWebBridge.InvokeJs)).Text.Split(',')[0], CultureInfo.InvariantCulture);
        }

        private static int MessageIdThinWallShowed => Melvidor.Shared.Abstracts.View.Services.Project.MessageId.THIN_WALL_SHOWED;

        [Fact]
        public void A_thin_standing_plate_is_reported_with_thin_walls_and_a_cube_without()
        {
            var plate = TestMeshes.Cube(1, "plate");
            plate.Vertices.ForEach(v => { v.X *= 20; v.Y *= 0.3; v.Z *= 20; });

            // Its two broad sides (4 of 12 triangles) are 0.3 mm apart, under the 0.5 mm asked for.
            Assert.Equal(33.33, ThinShare(plate));

            _tab.Models.Clear();
            Page.Sent.Clear();
            Assert.Equal(0, ThinShare(TestMeshes.Cube(10)));
        }
    }
}
