using System;
using System.Collections.Generic;
using System.IO;
using AppSettingsDefaults;
using AppSettingsStorage;
using Melvidor.State.Implementations;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    public class AppSettingsStoreTests
    {
        /// <summary>
        /// Fixed defaults handed to the store.
        /// </summary>
        private sealed class Defaults : IAppSettings
        {
            public string Language => "en";
            public int AutoSaveMinutes => -1;
            public double Scale => 0.1;
            public bool ShowGrid => true;
            public bool ShowAxes => false;
            public int GridSize => 70;
            public bool IsDarkTheme => false;
            public Colors Colors => new Colors { Color = new List<Color> { new Color { Id = 1 } } };
            public string Theme => "folder";
            public Popups Popups => new Popups { Popup = new List<Popup>() };
            public Stripes Stripes => new Stripes { Stripe = new List<Stripe>() };
            public TransformControls TransformControls => new TransformControls();
            public ViewOptions ViewOptions => new ViewOptions();
            public PerUserSettings UserSettings => new PerUserSettings { UserSettings = new List<UserSettings>() };
            public List<int> RecentIds => new List<int> { 1 };
            public List<int> PinnedIds => new List<int> { 2 };
            public List<int> HiddenIds => new List<int>();
            public List<int> FavoriteIds => new List<int>();
        }

        /// <summary>
        /// Each call is a fresh store over the same folder, given through SETTINGS_DIR, as on a new
        /// run of the program.
        /// </summary>
        private static AppSettingsStore NewRun(string dir) => new AppSettingsStore(
            new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { ["SETTINGS_DIR"] = dir }).Build(),
            new Defaults());

        [Fact]
        public void AMenuToggleIsSavedAndTheNextRunStartsWithIt()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var pages = new Pages(dir);
            pages.OpenTab(new PrintProjects.PrintProject(pages.Context));

            pages.Call("MenuService", "ToggleHistory", ("value", true));
            pages.Call("MenuService", "UpdateHistoryMemoryLimit", ("limit", 40));

            // A new Pages over the same folder reads back the settings.xml that the two menu calls
            // wrote.
            var next = new Pages(dir).Context.AppSettings;
            Assert.True(File.Exists(Path.Combine(dir, "settings.xml")));
            Assert.True(next.HistoryDisabled);
            Assert.Equal(40, next.HistoryMemoryLimit);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OutOfRangeValuesInTheFileAreReplacedWhenRead()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var first = NewRun(dir);
            var settings = first.Deserialize();
            // Both values are out of range: they are written as 150 and 0.5 and replaced with 70
            // and 0.1 when read.
            settings.HistoryMemoryLimit = 150;
            settings.SimplifyDistance = 0.5;
            first.Serialize(settings);

            var next = NewRun(dir).Deserialize();

            Assert.Equal(70, next.HistoryMemoryLimit);
            Assert.Equal(0.1, next.SimplifyDistance);
            Directory.Delete(dir, true);
        }
    }
}
