using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Browser;
using App.State;
using Microsoft.Extensions.DependencyInjection;
using Tabs;
using Tabs.Models;

namespace Melvidor.Tests.Accounts
{
    /// <summary>
    /// The main window's tab manager without its screen: the program's one is BrowserTabsControl,
    /// a WPF control, so here every screen member does nothing and the main thread is the caller's.
    /// </summary>
    public sealed class Tabs : TabManagerBase
    {
        /// <summary>Set when the start's update check has told the pages to refresh.</summary>
        public readonly TaskCompletionSource<bool> UpdatesChecked = new TaskCompletionSource<bool>();
        private IGridColumn current;

        public Tabs(IServiceProvider services) : base(services.GetRequiredService<IApplicationContext>(), services)
        {
            homeTab = new Column();
            updateTab = new Column();
            tabs.Add(current = new Column());
        }

        /// <summary>The automatic sign-in that the tabs run once their pages are loaded.</summary>
        public Task<bool> SignInAtStart() => CheckCloudLoginAsync();

        /// <summary>A tab's header; the program keeps one project tab open besides the home and update tabs.</summary>
        public sealed class Column : IGridColumn
        {
            public string Name { get; set; } = "SOLVITEC1";
            public object Header { get; set; } = "Project";
            public string HederTranslationKey { get; set; }
            public object Content { get; set; }
            public byte Visibility { get; set; }
            public double ActualWidth => 0;
            public double Width { get; set; }
            public double Height { get; set; }
            public bool IsEdited { get; set; }
            public bool Focus() => true;
            public void SetTooltip(string tooltip) { }
        }

        public override IGridColumn GetCurrentTab() => current;
        public override void SetCurrentTab(IGridColumn tab) => current = tab;
        public override IGridColumn[] GetAllTabs() => tabs.ToArray();
        public override void SetAllTabs(IGridColumn[] tabItems) { }
        public override int GetActiveBrowserId() => -1;
        public override void SetActiveBrowserId(int browserId) { }
        public override IBrowserControl GetActiveBrowser() => null;
        public override void RefreshTabLayout() { }
        protected override void OnCloudLoggedIn(string token) { }
        protected override void OnCloudEnabled(string token) { }
        protected override void OnCloudTokenCleared(string token) { }
        protected override void OnLoggedOut() { }
        public override void OpenLoginScreen() { }
        public override Task RefreshCloudStatusAsync() => Task.CompletedTask;
        public override void InvokeOnMainThread(Action action) => action();
        public override void RunInBackground(Action action) => action();
        public override void InvokeOnMainThread(Action action, int priority) => action();
        protected override IBrowserControl GetBrowser(int browserId) => null;

        protected override List<IBrowserControl> GetAllBrowsers()
        {
            UpdatesChecked.TrySetResult(true);
            return new List<IBrowserControl>();
        }

        protected override void PrepareTabUpdate() { }
        protected override void OnTabActivating(IGridColumn tab) { }
        protected override void OnTabSelected(IGridColumn tab) { }
        protected override void OnTabShown(IGridColumn tab) { }
        protected override void ShowEmptyState() { }
        protected override IGridColumn CreateHomeTab() => null;
        protected override IGridColumn CreateLoginTab() => null;
        protected override IGridColumn CreateUpdateTab() => null;
        protected override IGridColumn CreateTabInternal(string label, string titleKey, BrowserKind kind, string startFunction = "") => null;
        protected override void OnTabRemoved(IGridColumn tab) { }
    }
}
