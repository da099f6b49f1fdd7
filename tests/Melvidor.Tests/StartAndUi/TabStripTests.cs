using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using App.Browser;
using App.Resin.Printing;
using App.State;
using Files.Queue;
using Melvidor.Printers.Enums;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Tabs;
using Tabs.Models;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class TabStripTests
    {
        [Fact]
        public void ClosingATabBelowTheFewestTabsOpensANewOneAndDropsTheClosedSession()
        {
            // TabManagerBase as BrowserTabsControl drives it (tabs named "SOLVITEC" and the counter,
            // each with its session under that number), FreeApp:MaxTabs = 4 by default.
            using ServiceProvider services = Services();
            var strip = new Strip(services.GetRequiredService<IApplicationContext>(), services);
            IDictionary<int, App.Slicing.Session.ISlicingSession> sessions = services.GetRequiredService<IApplicationContext>().GetWindowsById();
            for (int i = 0; i < 3; i++)
                strip.AddNewTab();
            // Fewer tabs than that: none is closed.
            strip.CloseTab(strip.GetAllTabs()[1]);
            Assert.Equal(3, strip.GetAllTabs().Length);

            strip.AddNewTab();
            Assert.Equal(new[] { "SOLVITEC2", "SOLVITEC3", "SOLVITEC4", "SOLVITEC5" }, strip.GetAllTabs().Select(t => t.Name));
            Assert.Equal(new[] { 2, 3, 4, 5 }, sessions.Keys.OrderBy(k => k));
            strip.CloseTab(strip.GetAllTabs()[1]);

            // The closed tab's session is gone, and a new tab keeps the strip at four.
            Assert.Equal(new[] { "SOLVITEC2", "SOLVITEC4", "SOLVITEC5", "SOLVITEC6" }, strip.GetAllTabs().Select(t => t.Name));
            Assert.Equal(new[] { 2, 4, 5, 6 }, sessions.Keys.OrderBy(k => k));
        }

        [Fact]
        public void FilesGivenOnTheCommandLineOpenInTheFirstTab()
        {
            // The program's arguments after its own path reach the file queue (CommandLineFilesProvider)
            // when they are files that exist in a format the program opens and lie on no "\" path;
            // the first tab hands the models to its page.
            string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "melvidor-args-" + Guid.NewGuid().ToString("N"))).FullName;
            string model = Path.Combine(data, "part.STL"), notes = Path.Combine(data, "notes.txt");
            File.WriteAllText(model, "solid part");
            File.WriteAllText(notes, "");
            FieldInfo arguments = typeof(Environment).GetField("s_commandLineArgs", BindingFlags.Static | BindingFlags.NonPublic);
            object before = arguments.GetValue(null);
            arguments.SetValue(null, new[] { "Melvidor.exe", model, notes, Path.Combine(data, "missing.stl"), @"\\server\share\part.stl" });
            try
            {
                // The formats' names are hidden strings (their stand-in gives the keys), so the test
                // names the one it opens.
                using ServiceProvider services = Services(s => s.AddSingleton<IResinFileFormats>(new Formats()));
                Assert.Equal(new[] { model }, services.GetRequiredService<IFileQueue>().FilesToOpen);
                var strip = new Strip(services.GetRequiredService<IApplicationContext>(), services);

                Tab first = (Tab)strip.Start();

                Assert.Contains("\"loadSupportedFile\"", first.Start);
                Assert.Contains(JsonConvert.SerializeObject(model), first.Start);
            }
            finally
            {
                arguments.SetValue(null, before);
            }
        }

        [Fact]
        public void QueuedScriptsAreReplayedOnceWhenNoPageIsReady()
        {
            // The page asks for the queued scripts when it has loaded (ExecuteDelayedScripts); the
            // active tab's page may not be ready yet, and its script is then queued again.
            using ServiceProvider services = Services();
            var strip = new Unready(services.GetRequiredService<IApplicationContext>(), services);
            strip.UpdateIcons(-1);
            Assert.Equal(3, strip.GetPendingScripts().Count);

            strip.FlushPendingScripts();

            Assert.Empty(strip.GetPendingScripts());
            Assert.Equal(6, strip.Asked);
        }

        [Fact]
        public void ConfirmingTheCloseOfABusyTabBeforeItsPageIsReadyClosesIt()
        {
            using ServiceProvider services = Services();
            var strip = new Strip(services.GetRequiredService<IApplicationContext>(), services);
            for (int i = 0; i < 4; i++)
                strip.AddNewTab();
            IGridColumn busy = strip.GetCurrentTab();
            services.GetRequiredService<IApplicationContext>().GetWindowsById()[int.Parse(busy.Name.Substring("SOLVITEC".Length))].Slicing = true;
            var context = new Recording();
            SynchronizationContext before = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                strip.ConfirmCloseTab(false);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
            }

            Assert.Null(context.Error);
            Assert.DoesNotContain(busy, strip.GetAllTabs());
        }

        /// <summary>Runs what is posted to it at once and keeps the error it throws.</summary>
        private sealed class Recording : SynchronizationContext
        {
            public Exception Error;

            public override void Post(SendOrPostCallback d, object state)
            {
                try { d(state); }
                catch (Exception e) { Error = e; }
            }
        }

        /// <summary>Tabs whose active page is never ready; it fails a call that does not end.</summary>
        private sealed class Unready : ScreenlessTabs
        {
            public int Asked;

            public Unready(IApplicationContext context, IServiceProvider services) : base(context, services) { }

            public override IBrowserControl GetActiveBrowser() =>
                ++Asked < 1000 ? null : throw new InvalidOperationException("the queue is replayed without end");
        }

        /// <summary>The program's services, its servers pointed at a closed port of this machine.</summary>
        internal static ServiceProvider Services(Action<IServiceCollection> more = null)
        {
            string data = Path.Combine(Path.GetTempPath(), "melvidor-tabs-" + Guid.NewGuid().ToString("N"));
            var servers = new[] { 56328, 56526, 57170, 57364, 56814 }.ToDictionary(k => StringResources.StringTable.GetMessage(k), k => "http://127.0.0.1:9/");
            return ProgramServices.Build(data, servers, more);
        }

        internal sealed class Formats : IResinFileFormats
        {
            public ICollection<string> PrimaryFormatNames() => new List<string> { ".stl" };
            public ICollection<string> SecondaryFormatNames() => new List<string>();
            public ICollection<string> AdditionalFormatNames() => new List<string>();
            public ICollection<string> PrimaryAndSecondaryFormatNames() => PrimaryFormatNames();
            public ICollection<string> AllFormatNames() => PrimaryFormatNames();
            public ICollection<string> LegacyFormatNames() => new List<string>();
            public ICollection<ResinFileFormat> ResinFileFormats() => new List<ResinFileFormat>();
        }

        /// <summary>The strip's view: plain tabs with no browser, run on the calling thread.</summary>
        internal sealed class Strip : ScreenlessTabs
        {
            private IGridColumn[] shown = new IGridColumn[0];

            public Strip(IApplicationContext context, IServiceProvider services) : base(context, services) { }

            /// <summary>The first tabs, as BrowserTabsControl makes them when the window opens.</summary>
            public IGridColumn Start()
            {
                IGridColumn first = null;
                InitializeTabs(false, ref first);
                return first;
            }

            public override IGridColumn[] GetAllTabs() => shown;
            public override void SetAllTabs(IGridColumn[] tabItems) => shown = tabItems;
            public override int GetActiveBrowserId() => 0;
            protected override IGridColumn CreateTabInternal(string label, string titleKey, BrowserKind kind, string startFunction = "") =>
                new Tab { Name = "SOLVITEC" + tabCounter, Header = label, HederTranslationKey = titleKey, Start = startFunction };
        }

        internal sealed class Tab : IGridColumn
        {
            public string Name { get; set; }
            public object Header { get; set; }
            public string HederTranslationKey { get; set; }
            public object Content { get; set; }
            public byte Visibility { get; set; }
            public double ActualWidth => Width;
            public double Width { get; set; }
            public double Height { get; set; }
            public bool IsEdited { get; set; }
            public string Start;
            public bool Focus() => true;
            public void SetTooltip(string tooltip) { }
        }
    }
}
