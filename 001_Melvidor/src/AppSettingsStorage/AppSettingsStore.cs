/*
 * Loads, repairs and saves the application settings as one XML file named settings.xml, in the
 * directory given by the SETTINGS_DIR configuration value. Deserialize reads the file with a retry
 * loop and passes the result through ApplyDefaults, which fills missing sections and replaces
 * out-of-range values using the injected IAppSettings. GenerateDefaultSettings builds a fresh
 * object and runs it through the same repair. The IsConfigured flag is shared between these paths:
 * Serialize writes only while it is true, and a file that keeps failing to load leaves it false,
 * so that file is not overwritten.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using AppSettingsDefaults;
using JetBrains.Annotations;
using Microsoft.Extensions.Configuration;
using Settings.Storage;
using Melvidor.Printers.Enums;
using Melvidor.State.Implementations;

// ReSharper disable once CheckNamespace
namespace AppSettingsStorage
{
    public class AppSettingsStore : ISettingsStore
    {
        // Members.
        private bool _isConfigSet;
        /// <summary>
        /// Source of every fallback value used by GenerateDefaultSettings and ApplyDefaults.
        /// </summary>
        private readonly IAppSettings _defaultSettings;
        private readonly XmlSerializer _serializer;
        private readonly string _settingsFileName;

        // Properties.
        public bool IsConfigured
        {
            get => _isConfigSet;
            [UsedImplicitly]
            private set => _isConfigSet = value;
        }


        /// <summary>
        /// Helper class for managing and persisting the application settings.
        /// </summary>
        public AppSettingsStore(IConfiguration config, IAppSettings defaultSettings)
        {
            _serializer = new XmlSerializer(typeof(AppSettings));
            // SETTINGS_DIR must be present, because Path.Combine throws ArgumentNullException when
            // GetValue returns null.
            var settingsDir = config.GetValue<string>("SETTINGS_DIR");
            _settingsFileName = Path.Combine(settingsDir, "settings.xml");
            _defaultSettings = defaultSettings;

            // Creates the folder up front so the FileMode.Create write in Serialize has somewhere
            // to go; the file itself is not created here.
            if (!Directory.Exists(settingsDir))
                Directory.CreateDirectory(settingsDir);
        }


        /// <summary>
        /// Deserializes the settings file
        /// </summary>
        /// <returns>The result of deserialization try.</returns>
        public AppSettings Deserialize()
        {
            AppSettings result;
            var attempt = 0;

            // Loops until one of three exits: a successful read, a missing file, or a fourth
            // failed attempt. Trace: attempts 1 to 3 fail and each waits 100 ms; attempt 4 fails,
            // 4 > 3 holds, and defaults are returned with IsConfigured false.
            while (true)
                try
                {
                    attempt++;
                    // FileMode.Open throws FileNotFoundException when the file does not exist,
                    // which sends control to the branch below instead of the retry path.
                    using (var input = new FileStream(_settingsFileName, FileMode.Open))
                    {
                        result = (AppSettings) _serializer
                            .Deserialize(input);
                        result = ApplyDefaults(result);
                        IsConfigured = true;
                        break;
                    }
                }
                catch (FileNotFoundException)
                {
                    // A missing file is treated as a first run, so defaults are returned and the
                    // store is marked configured. Serialize runs before the flag is set here, so
                    // it writes only if IsConfigured was already true.
                    result = GenerateDefaultSettings();
                    Serialize(result);
                    IsConfigured = true;
                    break;
                }
                catch (Exception)
                {
                    // Any other failure, such as malformed XML or a file locked by another
                    // process, is retried.
                    if (attempt > 3)
                    {
                        // Left false so that later Serialize calls do nothing and the unreadable
                        // file stays on disk unchanged.
                        IsConfigured = false;
                        result = GenerateDefaultSettings();
                        break;
                    }

                    // Blocking wait, because the method is synchronous; at most three such delays
                    // happen before it gives up.
                    Task.Delay(100)
                        .Wait();
                }


            return result;
        }

        /// <inheritdoc />
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        public void Serialize(AppSettings appSettings)
        {
            // Nothing is written until IsConfigured has been set by a successful load, a missing
            // file or CurrentSettings.
            if (!IsConfigured) return;

            // FileMode.Create replaces any existing file, and Encoding.Unicode writes the text as
            // UTF-16.
            using (var output = new FileStream(_settingsFileName, FileMode.Create))
            using (var writer = new XmlTextWriter(output, System.Text.Encoding.Unicode))
            {
                // Serialize using the XmlTextWriter.
                _serializer.Serialize(writer, appSettings);
                writer.Close();
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Serializes default settings.
        /// </summary>
        public AppSettings CurrentSettings()
        {
            // Set first because Serialize returns early while the flag is false, so this call
            // writes the defaults and replaces whatever the file held.
            IsConfigured = true;
            var result = GenerateDefaultSettings();
            Serialize(result);
            return result;
        }


        /// <summary>
        /// Sets two values from _defaultSettings and leaves every other section to ApplyDefaults,
        /// so fresh defaults follow the same rules that repair a loaded file.
        /// </summary>
        private AppSettings GenerateDefaultSettings()
        {
            var result = new AppSettings
            {
                Antialias = _defaultSettings.ShowGrid,
                SimplifyDistance = _defaultSettings.Scale
            };

            return ApplyDefaults(result);
        }

        /// <summary>
        /// Changes and returns the same instance it receives. Null sections are taken from
        /// _defaultSettings, numbers outside their accepted range are replaced, and list sections
        /// get the default entries they lack. Entries that are not among the defaults are kept.
        /// </summary>
        private AppSettings ApplyDefaults(AppSettings settings)
        {
            var appSettings = settings;


            if (appSettings.Language == null)
                appSettings.Language = _defaultSettings.Language;


            // Keeps DefaultPrinter only if it equals a defined PrinterModel value; for example,
            // the class default of -1 is replaced unless PrinterModel defines -1.
            if (!Enum.GetValues(typeof(PrinterModel)).Cast<PrinterModel>().Contains((PrinterModel) appSettings.DefaultPrinter))
                appSettings.DefaultPrinter = _defaultSettings.AutoSaveMinutes;


            // The accepted range is 0 to 100 inclusive: 150 or -5 is replaced, while 100 is kept.
            if (appSettings.HistoryMemoryLimit > 100 || appSettings.HistoryMemoryLimit < 0)
                appSettings.HistoryMemoryLimit = _defaultSettings.GridSize;

            // The accepted range is 0 to 0.19, so 0.25 is replaced. A null value passes, because
            // comparisons with a null nullable are false, and it stays null.
            if (appSettings.SimplifyDistance > 0.19 || appSettings.SimplifyDistance < 0)
                appSettings.SimplifyDistance = _defaultSettings.Scale;


            // Must run before the count check below, which reads Colors.
            if (appSettings.Colors == null)
                appSettings.Colors = _defaultSettings.Colors;

            // Merges only when the counts differ, adding default colors whose Id is absent.
            // Example: saved Ids 1 and 2 against default Ids 1, 2 and 3 adds 3, while saved 1 and
            // 4 against defaults 1 and 2 has equal counts and adds nothing.
            if (appSettings.Colors.Color.Count != _defaultSettings.Colors.Color.Count)
                foreach (var color in _defaultSettings.Colors.Color.Where(c => appSettings.Colors.Color.All(sc => sc.Id != c.Id)))
                    appSettings.Colors.Color.Add(color);


            if (appSettings.Tools == null)
                appSettings.Tools = new ToolSettings
                {
                    ModelTools = _defaultSettings.RecentIds,
                    PrintSettingsTools = _defaultSettings.PinnedIds,
                    SupportTools = _defaultSettings.HiddenIds,
                    PreviewTools = _defaultSettings.FavoriteIds,
                };

            // Each of the four tool lists uses the same count-gated merge as colors, matching
            // entries by value with != and appending only the missing defaults.
            if (appSettings.Tools.ModelTools.Count != _defaultSettings.RecentIds.Count)
                foreach (var ts in _defaultSettings.RecentIds.Where(ts => appSettings.Tools.ModelTools.All(sts => sts != ts)))
                    appSettings.Tools.ModelTools.Add(ts);


            if (appSettings.Tools.PrintSettingsTools.Count != _defaultSettings.PinnedIds.Count)
                foreach (var ts in _defaultSettings.PinnedIds.Where(ts => appSettings.Tools.PrintSettingsTools.All(sts => sts != ts)))
                    appSettings.Tools.PrintSettingsTools.Add(ts);

            if (appSettings.Tools.SupportTools.Count != _defaultSettings.HiddenIds.Count)
                foreach (var ts in _defaultSettings.HiddenIds.Where(ts => appSettings.Tools.SupportTools.All(sts => sts != ts)))
                    appSettings.Tools.SupportTools.Add(ts);

            if (appSettings.Tools.PreviewTools.Count != _defaultSettings.FavoriteIds.Count)
                foreach (var ts in _defaultSettings.FavoriteIds.Where(ts => appSettings.Tools.PreviewTools.All(sts => sts != ts)))
                    appSettings.Tools.PreviewTools.Add(ts);

            // The remaining sections are replaced as a whole when null; their contents are not
            // merged.
            if (appSettings.ApplicationFolder == null)
                appSettings.ApplicationFolder = _defaultSettings.Theme;

            if (appSettings.Popups == null)
                appSettings.Popups = _defaultSettings.Popups;

            if (appSettings.Stripes == null)
                appSettings.Stripes = _defaultSettings.Stripes;

            if (appSettings.TransformControls == null)
                appSettings.TransformControls = _defaultSettings.TransformControls;

            if (appSettings.ViewOptions == null)
                appSettings.ViewOptions = _defaultSettings.ViewOptions;

            if (appSettings.PerUserSettings == null)
                appSettings.PerUserSettings = _defaultSettings.UserSettings;


            return appSettings;
        }
    }
}
