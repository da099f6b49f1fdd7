using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using App.State;
using Melvidor.Shared.Abstracts.View.Services;
using Melvidor.SharedWin.Abstracts;
using Melvidor.SolviTecWinWpf.Implementations;
using Melvidor.Threading.Enums;
using Microsoft.Extensions.DependencyInjection;
using PrintProjects;
using ServiceLocation;
using WebBridge;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class PageBridgeTests
    {
        private readonly PrintProject tab;
        private readonly JsProxyAsync bridge;
        private readonly IServiceProvider scope;

        public PageBridgeTests()
        {
            // A project tab as TabManagerBase registers it: its session under the tab's index, and
            // the bridge its page calls through.
            string data = Path.Combine(Path.GetTempPath(), "melvidor-bridge-" + Guid.NewGuid().ToString("N"));
            scope = ProgramServices.Build(data).CreateScope().ServiceProvider;
            IApplicationContext application = scope.GetRequiredService<IApplicationContext>();
            tab = new PrintProject(application);
            application.GetWindowsById().Add(7, tab);
            bridge = Bridge(scope, 7);
        }

        [Fact]
        public void PageCallsReachTheNamedServicesOfItsTab()
        {
            // A call with no arguments, to the stop every page service inherits; calls with named
            // arguments and a return value are in OneClickChoiceIsKeptPerPrinter.
            bridge.Query("HomeService", "StopGenerateResinZCodexImages", new Dictionary<string, object>());

            Assert.True(tab.GetArchive().IsCancelled(SolviTecTasks.GenerateResinZCodexImages));
        }

        [Fact]
        public void OneClickChoiceIsKeptPerPrinter()
        {
            bridge.Query("OneClickPrintService", "SaveLastSettings", new Dictionary<string, object>
            {
                ["printerId"] = "M300", ["materialGroupId"] = "MTLG_8", ["materialId"] = "12",
                ["supportMaterialId"] = null, ["nozzleDiameterId"] = "4", ["layerThicknessId"] = "19"
            });

            var saved = (string)bridge.Query("OneClickPrintService", "GetLastSettings", new Dictionary<string, object> { ["printerId"] = "M300" });
            Assert.Contains("\"MaterialId\": \"12\"", saved);
            Assert.Contains("\"SupportMaterialId\": \"0\"", saved);
            Assert.Null(bridge.Query("OneClickPrintService", "GetLastSettings", new Dictionary<string, object> { ["printerId"] = "M200" }));
        }

        [Fact]
        public void AServiceJobReportsToTheHandlersItIsStartedWith()
        {
            using var done = new ManualResetEventSlim();

            new Job(bridge, scope).Run(() => done.Set());

            Assert.True(done.Wait(5000));
        }

        /// <summary>A page service that starts a job of its tab and says when the job has ended.</summary>
        private sealed class Job : BaseService
        {
            public Job(IWebBridge bridge, IServiceProvider services) : base(bridge, services) { }

            public void Run(Action ended) => Start((_, _) => { }, null, (_, _) => ended());
        }

        [Fact]
        public void CallsTheServicesCannotTakeFail()
        {
            // An unknown service resolves to nothing and an unknown function to no method; the
            // bridge calls into both, so the page's call fails.
            Assert.Throws<NullReferenceException>(() => bridge.Query("NoSuchService", "Open", new Dictionary<string, object>()));
            Assert.Throws<NullReferenceException>(() => bridge.Query("HomeService", "NoSuchFunction", new Dictionary<string, object>()));
            Assert.Throws<ArgumentException>(() => bridge.Query("OneClickPrintService", "GetLastSettings", new Dictionary<string, object>()));
        }

        /// <summary>
        /// The bridge a tab binds to its browser as the page's "jsProxyAsync". Its browser is a
        /// WinForms control, which Linux can't load, so the bridge is made without running its
        /// constructor and given what the constructor takes from the services.
        /// </summary>
        private static JsProxyAsync Bridge(IServiceProvider services, int tabStateIndex)
        {
            var bridge = (JsProxyAsync)RuntimeHelpers.GetUninitializedObject(typeof(JsProxyAsync));
            Set(bridge, "ControllerResolver", services.GetRequiredService<IServiceLocator>());
            Set(bridge, "ApplicationState", services.GetRequiredService<IApplicationContext>());
            Set(bridge, "_serviceProvider", services);
            Set(bridge, "_tabStateIndex", tabStateIndex);
            return bridge;
        }

        private static void Set(object bridge, string field, object value) =>
            typeof(BaseJsProxyAsync).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bridge, value);
    }
}
