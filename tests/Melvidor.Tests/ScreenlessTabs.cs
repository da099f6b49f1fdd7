using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Browser;
using App.State;
using Tabs;
using Tabs.Models;

namespace Melvidor.Tests
{
    /// <summary>
    /// The main window's tab manager without its screen: the program's one is BrowserTabsControl,
    /// a WPF control, so here every screen member does nothing and the main thread is the caller's.
    /// </summary>
    public class ScreenlessTabs : TabManagerBase
    {
        /// <summary>
        /// The only tab state kept here besides the base list of tabs.
        /// </summary>
        private IGridColumn current;

        public ScreenlessTabs(IApplicationContext context, IServiceProvider services) : base(context, services) { }

        public override IGridColumn GetCurrentTab() => current;
        public override void SetCurrentTab(IGridColumn tab) => current = tab;
        /// <summary>
        /// ToArray hands out a copy, so callers can iterate while tabs are added or removed.
        /// </summary>
        public override IGridColumn[] GetAllTabs() => tabs.ToArray();
        /// <summary>
        /// Ignored: the base list stays the only source of the tab set.
        /// </summary>
        public override void SetAllTabs(IGridColumn[] tabItems) { }
        /// <summary>
        /// No browser exists without a screen: the id is -1 and every browser lookup gives null or
        /// an empty list.
        /// </summary>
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
        /// <summary>
        /// Main-thread and background work run at once on the caller's thread, so its effects are
        /// in place when the call returns and a test can assert right after it.
        /// </summary>
        public override void InvokeOnMainThread(Action action) => action();
        public override void RunInBackground(Action action) => action();
        /// <summary>
        /// The priority is ignored; the action still runs at once.
        /// </summary>
        public override void InvokeOnMainThread(Action action, int priority) => action();
        protected override IBrowserControl GetBrowser(int browserId) => null;
        protected override List<IBrowserControl> GetAllBrowsers() => new List<IBrowserControl>();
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
