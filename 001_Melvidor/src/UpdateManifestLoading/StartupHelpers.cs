/*
 * Loads an update manifest through a remote lookup and supplies fixed application settings.
 * UpdateLoader.CreateAsync first takes the configuration and lookup services from the service
 * provider and stores them in static fields. It then awaits LoadManifest, which reads those
 * fields, so that call must come after they are set. When the lookup does not succeed,
 * LoadManifest builds a fallback manifest from configured URLs. AppStateProvider answers
 * IAppSettings mostly with constants, adding a few values from configuration, the color provider,
 * the index source and the current OS.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.State.Implementations;
using ColorProvider;
using AppSettingsDefaults;
using Data.Sequences;
using Lookup.Models;
using UpdateReleases;
using Remote.Lookup;

namespace UpdateManifestLoading
{
    public class UpdateLoader
    {
        /// <summary>
        /// These are static, so each CreateAsync call overwrites them for every UpdateLoader, and
        /// LoadManifest always uses whichever services were stored last.
        /// </summary>
        private static IConfiguration _configuration;
        private static IRemoteLookup  _remoteLookup;

        public UpdateManifest Manifest { get; set; }

        /// <summary>
        /// The constructor is private, so an instance can only be made through CreateAsync, and its
        /// Manifest is already loaded by then.
        /// </summary>
        private UpdateLoader(UpdateManifest manifest)
        {
            Manifest = manifest;
        }

        /// <summary>
        /// GetRequiredService throws if either service is not registered, and in that case no
        /// lookup is attempted.
        /// </summary>
        public static async Task<UpdateLoader> CreateAsync(IServiceProvider serviceProvider)
        {
            _configuration = serviceProvider.GetRequiredService<IConfiguration>();
            _remoteLookup  = serviceProvider.GetRequiredService<IRemoteLookup>();

            var manifest = await LoadManifest();

            return new UpdateLoader(manifest);
        }

        private static async Task<UpdateManifest> LoadManifest()
        {
            // The lookup key is not fixed in the code; it is whatever string configuration holds
            // under "Config_UpdateTypeRaw".
            var lookupResult = await _remoteLookup.LookupAsync(_configuration.GetValue<string>("Config_UpdateTypeRaw"));
            // On failure the fallback has exactly two entries, Beta and Stable, and both read the
            // same three keys, so they carry identical URLs. Any key that is absent comes back as
            // null.
            return lookupResult.HasSucceeded()
                ? lookupResult.Data
                : new UpdateManifest
                  {
                      Updates = new Dictionary<Melvidor.API.Enums.UpdateType, UpdateRelease>
                                {
                                    [Melvidor.API.Enums.UpdateType.Beta] = new UpdateRelease
                                                                          {
                                                                              ReportABugUrl     = _configuration.GetValue<string>("ReportABugUrl"),
                                                                              RequestFeatureUrl = _configuration.GetValue<string>("RequestFeatureUrl"),
                                                                              ManualUrl         = _configuration.GetValue<string>("ManualUrl")
                                                                          },
                                    [Melvidor.API.Enums.UpdateType.Stable] = new UpdateRelease
                                                                          {
                                                                              ReportABugUrl     = _configuration.GetValue<string>("ReportABugUrl"),
                                                                              RequestFeatureUrl = _configuration.GetValue<string>("RequestFeatureUrl"),
                                                                              ManualUrl         = _configuration.GetValue<string>("ManualUrl")
                                                                          }
                                }
                  };
        }
    }
}

namespace StateProviders
{
    public class AppStateProvider : IAppSettings
    {
        private readonly IColorProvider                 _colorProvider;
        private readonly IIndexSource                   _indexSource;
        private readonly string                         _appDataDirectory;
        private readonly bool                           _onlyShowModelEdges;

        /// <summary>
        /// This is evaluated again on every read of Scale or ShowGrid rather than cached.
        /// </summary>
        private bool IsMacOs()
        {
            return RuntimeInformation.IsOSPlatform(OSPlatform.OSX);
        }

        public AppStateProvider(IConfiguration conf, IColorProvider colorProvider, IIndexSource indexSource)
        {
            _colorProvider                  = colorProvider;
            _indexSource                    = indexSource;
            // Both configuration values are read once here, so later configuration changes do not
            // reach this instance.
            _appDataDirectory               = conf.GetValue<string>("Config_AppDataDirectoryRaw");
            _onlyShowModelEdges             = conf.GetValue<bool>("Config_ShowModelEdgesOnlyRaw");
        }

        /// <summary>
        /// The first run's language is the localization's default culture (LocalizationManager
        /// opens the language as a culture at start; a title key there failed the start).
        /// </summary>
        public string Language   => StringResources.StringTable.GetMessage(16996);
        public int AutoSaveMinutes => -1;
        /// <summary>
        /// On macOS Scale is 0.19 and ShowGrid is false; on any other OS they are 0.1 and true.
        /// </summary>
        public double Scale => IsMacOs() ? 0.19 : 0.1;
        public bool ShowGrid => !IsMacOs();
        public bool ShowAxes => false;
        public int GridSize => 70;
        public bool IsDarkTheme => false;
        public Colors Colors => _colorProvider.Colors;
        public string Theme => _appDataDirectory;
        /// <summary>
        /// Each read builds a new object with an empty list, so edits made to a returned value are
        /// lost on the next read.
        /// </summary>
        public Popups Popups => new Popups {Popup = new List<Popup>()};
        public Stripes Stripes => new Stripes {Stripe = new List<Stripe>()};
        public TransformControls TransformControls => new TransformControls {Move = false, Rotate = true, Scale = false};
        /// <summary>
        /// ModelEdges is the negation of the configured flag: a value of true gives ModelEdges
        /// false.
        /// </summary>
        public ViewOptions ViewOptions => new ViewOptions {Overhangs = true, ModelEdges = !_onlyShowModelEdges};
        public PerUserSettings UserSettings => new PerUserSettings {UserSettings = new List<UserSettings>()};
        /// <summary>
        /// These four lists are fetched from the index source on every read and are not stored
        /// here.
        /// </summary>
        public List<int> RecentIds => _indexSource.LayerIndexes();
        public List<int> PinnedIds => _indexSource.MaterialIndexes();
        public List<int> HiddenIds => _indexSource.ToolIndexes();
        public List<int> FavoriteIds => _indexSource.NozzleIndexes();
    }
}
