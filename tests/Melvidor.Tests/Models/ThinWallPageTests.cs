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
using Melvidor.Shared.Abstracts.View.Services.Project;
using Melvidor.View.Implementations;
using Microsoft.Extensions.DependencyInjection;
using PrintProjects;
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
            _tab = ProgramServices.OpenTab(_services);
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

        /// <summary>Runs the analysis as the page's button calls it, on a tab not yet completed, until the page gets a message box.</summary>
        private void Analyse(Model3 model)
        {
            _tab.Models.Clear();
            _tab.Models.Add(model);
            Page.Sent.Clear();
            new ServiceResolver(_services).GetService("ProjectAnalysisService", DispatchProxy.Create<IWebBridge, Page>())
                .Invoke("DetectThinWalls", new Dictionary<string, object> { ["isCompleted"] = false, ["xyThreshold"] = 0.5f, ["layerHeight"] = 0.2f });
            for (int i = 0; i < 200 && !Page.Sent.Any(s => s.Text.Contains("\"MessageId\"")); i++)
                Thread.Sleep(50);
        }

        private static bool MessageShown(int id) => Page.Sent.Any(s => s.Text.Contains($"\"MessageId\":{id},"));

        /// <summary>The share of thin cells in the statistics sent to the page.</summary>
        private static double ThinShare() =>
            double.Parse(Page.Sent.Single(s => s.Name == nameof(IWebBridge.InvokeJs)).Text.Split(',')[0], CultureInfo.InvariantCulture);

        [Fact]
        public void A_thin_standing_plate_is_reported_with_thin_walls_and_a_cube_without()
        {
            var plate = TestMeshes.Cube(1, "plate");
            plate.Vertices.ForEach(v => { v.X *= 20; v.Y *= 0.3; v.Z *= 20; });

            Analyse(plate);

            // Its two broad sides (4 of 12 triangles) are 0.3 mm apart, under the 0.5 mm asked for.
            Assert.True(MessageShown(MessageId.THIN_WALL_SHOWED));
            Assert.Equal(33.33, ThinShare());
            // The highlight marks the tab as edited, so closing it asks first.
            Assert.True(_tab.GetIsCancelled());

            Analyse(TestMeshes.Cube(10));

            Assert.True(MessageShown(MessageId.THIN_WALL_SHOWED));
            Assert.Equal(0, ThinShare());
        }

        [Fact]
        public void An_unrepaired_mesh_is_not_measured_and_the_page_is_asked_to_fix_it()
        {
            var cube = TestMeshes.Cube(10);
            cube.Unrepaired = true;

            Analyse(cube);

            Assert.True(MessageShown(MessageId.INCORRECT_MESH_FIX));
            Assert.DoesNotContain(Page.Sent, s => s.Name == nameof(IWebBridge.InvokeJs));
        }
    }
}
