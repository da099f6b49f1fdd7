using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using App.State;
using Melvidor.Data;
using Melvidor.View.Implementations;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PrintProjects;
using PrinterCatalog;
using StringResources;
using WebBridge;
using Xunit;

namespace Melvidor.Tests.Models
{
    /// <summary>
    /// The project tab's page services reached as the page reaches them: by class name through the
    /// bridge's service resolver, over the services as StartupApplication.LoadConfiguration
    /// registers them and one project tab (a PrintProject on a listed printer). The page itself is
    /// a recording bridge: it keeps the scripts, calls and events the services send it.
    /// </summary>
    public class ProjectPageTests : IDisposable
    {
        /// <summary>
        /// A folder per test. Dispose ignores an IOException from a file still held open, which
        /// leaves the folder behind.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly ServiceProvider _services;
        private readonly PrintProject _tab;
        private readonly PageBridge _page;

        public ProjectPageTests()
        {
            // The static catalogs are loaded before the services are built.
            Melvidor.Tests.Configuration.Catalogs.Load();
            // App.ServiceRegistration adds the model side (project store, arranger, clipboard,
            // recent files); the translations stay their keys (ProgramServices).
            _services = ProgramServices.Build(_dir);
            _tab = ProgramServices.OpenTab(_services);
            // One recording bridge per test, shared by every call the test makes.
            _page = PageBridge.Create();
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

        private object Call(string service, string method, Dictionary<string, object> args = null)
        {
            // Resolved on each call, as the page does. A null argument list becomes an empty
            // dictionary.
            return new ServiceResolver(_services).GetService(service, (IWebBridge)(object)_page).Invoke(method, args ?? new Dictionary<string, object>());
        }

        private Model3 PlacedCube(double size, double x, double y)
        {
            var cube = TestMeshes.Cube(size);
            cube.CenterMesh();
            cube.Move = new Point3(x, y, size / 2);
            // Added to the tab so the page services can find it by id.
            _tab.Models.Add(cube);
            return cube;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Up to 200 checks 50 ms apart, 10 s in all. The assertion after the loop fails if
            // time ran out.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void PageTransformsAreKeptOnTheModel()
        {
            var cube = PlacedCube(10, 0, 0);
            // 16 values. The leading 2 doubles X and the rest is the identity.
            var matrix = new List<object> { new List<object> { 2.0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 } };

            Call("ProjectModelService", "UpdateModelsPositions", new()
            {
                ["positions"] = new List<object> { new Dictionary<string, object> { ["id"] = cube.Id.ToString(), ["positionX"] = 40, ["positionY"] = 50, ["positionZ"] = 5, ["mirrorFlip"] = false, ["matrix"] = matrix } }
            });

            var placed = cube.GetTransformedModel(true);
            // The 10 mm cube becomes 20 x 10 x 10, centred at (40, 50) and resting on the plate: X
            // 30 to 50, Y 45 to 55, Z 0 to 10.
            Assert.Equal(new Point3(30, 45, 0), placed.MeshMinPoint);
            Assert.Equal(new Point3(50, 55, 10), placed.MeshMaxPoint);
        }

        [Fact]
        public void ArrangedModelsComeBackApart()
        {
            // Three cubes of 40, 30 and 20 mm, all at the same point.
            var cubes = new[] { PlacedCube(40, 100, 100), PlacedCube(30, 100, 100), PlacedCube(20, 100, 100) };

            var json = (string)Call("ProjectModelService", "AutoArrange", new() { ["ids"] = cubes.Select(c => (object)c.Id.ToString()).ToList() });

            var placed = JsonConvert.DeserializeObject<List<Melvidor.Algorithms.AutoArrange.AutoArrangedModel>>(json);
            Assert.Equal(3, placed.Count);
            foreach (var a in placed)
            {
                // A centred cube is twice its maximum X wide: 20 gives 40.
                double sa = cubes.First(c => c.Id == a.Id).MeshMaxPoint.X * 2;
                Assert.DoesNotContain(placed, b => b != a && Math.Abs(a.Position.X - b.Position.X) < (sa + cubes.First(c => c.Id == b.Id).MeshMaxPoint.X * 2) / 2
                                                          && Math.Abs(a.Position.Y - b.Position.Y) < (sa + cubes.First(c => c.Id == b.Id).MeshMaxPoint.Y * 2) / 2);
            }
            // The arrange also tells the page through autoRotateEnabled.
            Assert.Contains(_page.Calls, c => c.Name == "InvokeAngularJs" && (string)c.Args[1] == "autoRotateEnabled");
        }

        [Fact]
        public void SplitHalvesJoinTheTabAndThePage()
        {
            var cube = PlacedCube(10, 50, 50);

            Call("ProjectModelService", "SplitModel", new() { ["axis"] = StringTable.GetMessage(18192), ["position"] = 4.0, ["guids"] = new List<object> { cube.Id.ToString() }, ["splitOnlySelected"] = true });

            // The split finishes off the calling thread. The original stays first, the two halves
            // are added after it, and each half is sent to the page.
            WaitFor(() => _tab.Models.Count == 3 && _page.Calls.Any(c => c.Name == "InvokeAngularJs" && (string)c.Args[1] == "splitModel"));
            Assert.All(_tab.Models.Skip(1), m => Assert.True(TestMeshes.IsClosed(m.Triangles)));
            Assert.Equal(2, _page.Scripts.Count(s => s.Contains("loadModelToThree")));
        }

        [Fact]
        public void CopiedModelsPasteAsNewOnesAndDeleteRemovesThem()
        {
            var cube = PlacedCube(10, 50, 50);
            _tab.CurrentProjectState = Melvidor.Shared.Abstracts.View.Services.Project.ProjectStateTypes.Arrange;

            Call("ProjectModelService", "CopyToClipboard", new() { ["guids"] = new List<object> { cube.Id.ToString() } });
            Call("ProjectModelService", "PasteModel");
            WaitFor(() => _tab.Models.Count == 2);
            // The paste is the second model. Deleting the original leaves only the paste.
            var pasted = _tab.Models[1];
            Call("ProjectModelService", "DeleteModel", new() { ["guids"] = new List<object> { cube.Id.ToString() } });

            Assert.NotEqual(cube.Id, pasted.Id);
            Assert.Same(pasted, Assert.Single(_tab.Models));
            Assert.Contains(_page.Scripts, s => s.Contains("addModel") && s.Contains(pasted.Id.ToString()));
        }

        [Fact]
        public void AutoOrientSendsTheOrientationsToThePage()
        {
            var plate = TestMeshes.Cube(1);
            // The same 2 x 40 x 40 plate as in AutoRotateTests, thin along X.
            plate.Vertices = plate.Vertices.Select(p => new Point3(p.X * 2, p.Y * 40, p.Z * 40)).ToList();
            _tab.Models.Add(plate);

            Call("ProjectModelService", "AutoRotateModels", new() { ["ids"] = new List<object> { plate.Id.ToString() }, ["angle"] = 45, ["isOneClickPrint"] = true, ["isCloud"] = false, ["deviceId"] = "", ["isPrintOnDevice"] = false });

            WaitFor(() => _page.Events.Any(e => e.Name == "autoRotateEnabled"));
            dynamic sent = JsonConvert.DeserializeObject(_page.Events.First(e => e.Name == "autoRotateEnabled").Json);
            // As in AutoRotateTests, the face to put down runs along X.
            Assert.Equal(1, Math.Abs((double)sent.bottoms.orientations[plate.Id.ToString()].Direction.X), 6);
        }

        [Fact]
        public void TextIsEmbossedOnTheModelBelowIt()
        {
            var cube = PlacedCube(10, 0, 0);
            // A 2 x 2 square outline, closed by repeating its first point, with no holes.
            var glyph = "{\"shape\":[{\"x\":-1,\"y\":-1},{\"x\":1,\"y\":-1},{\"x\":1,\"y\":1},{\"x\":-1,\"y\":1},{\"x\":-1,\"y\":-1}],\"holes\":[]}";
            // An identity matrix except for 20 among the last four values, which lifts the text
            // along Z.
            var lifted = new List<object> { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 20, 1 };

            Call("ProjectModelService", "AddText", new()
            {
                ["shapes"] = new List<object> { glyph }, ["guids"] = new List<object> { cube.Id.ToString() }, ["matrix"] = lifted,
                ["x"] = 0f, ["y"] = 0f, ["z"] = 100f, ["depth"] = 1.5f
            });

            WaitFor(() => _tab.Models.Count == 2 && _page.Calls.Any(c => c.Name == "InvokeAngularJs" && (string)c.Args[1] == "onAddTextChanged"));
            var embossed = _tab.Models[1];
            embossed.UpdateBoundingBox();
            Assert.Equal(24, embossed.Triangles.Count);
            // 11.5 is the cube's 10 mm plus the 1.5 depth.
            Assert.Equal(11.5, embossed.MeshMaxPoint.Z - embossed.MeshMinPoint.Z, 4);
            // The page is told which model the text went onto.
            Assert.Contains(cube.Id.ToString(), (string)((object[])_page.Calls.Last(c => c.Name == "InvokeAngularJs" && (string)c.Args[1] == "onAddTextChanged").Args[2])[0]);
        }

        [Fact]
        public void SavedProjectOpensWithItsModelTurnedAndMirroredOnce()
        {
            // A 20 x 10 x 5 mm box turned a quarter about Z and mirrored (X and Y swapped): 10 x 20 mm on the plate.
            var box = PlacedCube(1, 40, 60);
            // Unit cube scaled to 20 x 10 x 5.
            box.Vertices = box.Vertices.Select(p => new Point3(p.X * 20, p.Y * 10, p.Z * 5)).ToList();
            // The matrix swaps X and Y.
            box.TransformationMatrixes = new List<Matrix4> { new Matrix4(0, 1, 0, 0, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1) };
            box.MirrorFlip = true;
            var path = Path.Combine(_dir, "box.project");
            _tab.SetSettingsFilePath(path);

            // Both hidden lists are empty, so the box is saved.
            Call("ProjectFileService", "Save", new() { ["saveOptions"] = "{\"HiddenModels\":[],\"HiddenSupports\":[]}" });
            // Saving ends with a CloseApp call to the page. The test waits for both the file and
            // the call.
            WaitFor(() => File.Exists(path) && _page.Calls.Any(c => c.Name == "CloseApp"));
            // Cleared so the only model afterwards is the loaded one.
            _tab.Models.Clear();
            Call("ProjectFileService", "LoadProjectData");

            // The save took its path: the tab's title is the file's name.
            Assert.Contains(_page.Calls, c => c.Name == "SetTabTitleAsync" && (string)c.Args[0] == "box.project");
            WaitFor(() => _tab.Models.Count == 1);
            var (placed, opened) = (box.GetTransformedModel(true), _tab.Models[0].GetTransformedModel(true));
            // Same bounds as the box before saving: the turn and the mirror are each applied once
            // when the project opens.
            Assert.Equal(placed.MeshMinPoint, opened.MeshMinPoint);
            Assert.Equal(placed.MeshMaxPoint, opened.MeshMaxPoint);
            // Same triangles in the same order and winding.
            Assert.Equal(placed.Triangles.Select(t => (t.V1, t.V2, t.V3)), opened.Triangles.Select(t => (t.V1, t.V2, t.V3)));
            Assert.Contains(_page.Scripts, s => s.Contains("createModel"));
        }

        [Fact]
        public void ChosenPrinterBecomesTheTabsPrinterAndPlate()
        {
            // Built-in printers whose id is a hidden text cannot be listed under the hidden-string
            // stand-in (their Guid is parsed from it): the scene lists the custom printers, two added
            // on the home page, as it does when the tab's printer is a custom one.
            foreach (var (name, width) in new[] { ("Resin A", 120.0), ("Resin B", 140.0) })
                Call("HomeNewProjectService", "AddNewPrinter", new() { ["printerName"] = name, ["printingVolumeX"] = width, ["printingVolumeY"] = 68.0, ["printingVolumeZ"] = 150.0, ["resolutionX"] = 2560, ["resolutionY"] = 1440, ["fileFormat"] = (int)Melvidor.Printers.Enums.ResinFileFormat.Photon });
            // Resin A becomes the tab's printer, so it is the one listed as selected.
            _tab.Printer = _services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => p.Model == "Resin A");
            var listed = JsonConvert.DeserializeObject<List<Melvidor.Shared.Models.Scene.ScenePrinter>>((string)Call("ProjectSceneService", "GetPrinters"));
            // Only the two custom printers are listed.
            Assert.Equal(2, listed.Count);
            Assert.Equal(_tab.Printer.Id.ToString(), Assert.Single(listed, p => p.IsSelected).Id);
            var other = listed.Single(p => !p.IsSelected);

            Call("ProjectSceneService", "SetPrinter", new() { ["id"] = other.Id });

            Assert.Equal(other.Id, _tab.Printer.Id.ToString());
            var chosen = JsonConvert.DeserializeObject<List<Melvidor.Shared.Models.Scene.ScenePrinter>>((string)Call("ProjectSceneService", "GetPrinters")).Single(p => p.IsSelected);
            Assert.Equal(other.Id, chosen.Id);
            Assert.Equal("Resin B", _tab.Printer.Model);
            // The page gets the same plate size as the printer, compared as JSON.
            Assert.Equal(JsonConvert.SerializeObject(_tab.Printer.BuildPlatform()), JsonConvert.SerializeObject(chosen.PlatformSize));
            Assert.Equal(140.0, _tab.Printer.BuildPlatform().X, 3);
            // A printer change makes the page set its support type again.
            Assert.Contains(_page.Calls, c => c.Name == "InvokeAngularJs" && (string)c.Args[1] == "initializeSupportTypeAfterPrinterChange");
        }

        /// <summary>The page: records what the services send it.</summary>
        public class PageBridge : DispatchProxy
        {
            /// <summary>
            /// Services call from other threads, so all three lists are filled under the lock on
            /// Calls.
            /// </summary>
            public readonly List<(string Name, object[] Args)> Calls = new();
            public readonly List<string> Scripts = new();
            public readonly List<(string Name, string Json)> Events = new();

            public static PageBridge Create() => (PageBridge)(object)Create<IWebBridge, PageBridge>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                lock (Calls)
                {
                    Calls.Add((method.Name, args));
                    switch (method.Name)
                    {
                        case "StartAngularString":
                            // Returns the opening "target.method(", which the services complete
                            // with their arguments.
                            return new StringBuilder($"{args[0]}.{args[1]}(");
                        case "InvokeJs":
                        case "InvokeJsSync":
                            Scripts.Add((string)args[0]);
                            return null;
                        case "FireEvent":
                            Events.Add(((string)args[0], (string)args[1]));
                            return null;
                        case "InvokeOnMainThread":
                            ((Action)args[0])();
                            return null;
                    }
                    // Any other method returns its type's default for value types (false for bool)
                    // and null otherwise, including void.
                    return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                }
            }
        }
    }
}
