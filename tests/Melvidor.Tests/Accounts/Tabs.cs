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
    /// <summary>The tab manager without its screen, holding one project tab besides the home and update tabs.</summary>
    public sealed class Tabs : ScreenlessTabs
    {
        /// <summary>Set when the start's update check has told the pages to refresh.</summary>
        public readonly TaskCompletionSource<bool> UpdatesChecked = new TaskCompletionSource<bool>();
        public Tabs(IServiceProvider services) : base(services.GetRequiredService<IApplicationContext>(), services)
        {
            homeTab = new Column();
            updateTab = new Column();
            Column project = new Column();
            tabs.Add(project);
            SetCurrentTab(project);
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

        protected override List<IBrowserControl> GetAllBrowsers()
        {
            UpdatesChecked.TrySetResult(true);
            return new List<IBrowserControl>();
        }
    }
}
