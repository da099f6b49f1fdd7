/*
 * Builds a menu bar of six top-level menus plus a separate two-entry menu held in RecentFilesMenu,
 * keeps which entries are enabled in step with the session found under the launch step, and
 * rewrites headers when the language changes. The constructor only creates the top-level menus and
 * subscribes to tab, recent-file and language events. Initialize must run next: it adds every
 * child entry, fills RecentFilesMenu, builds the _dictionary lookup and calls the subclass hook.
 * Most handlers reach the session through projectService.GetWindowsById() keyed by GetLaunchStep()
 * and then set IsEnabled on entries from _dictionary. Clicks mostly forward a pair of message keys
 * to mainWindow through TrackEvent or TrackEventWithParams.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using App.Project.Commands;
using App.Slicing.Session;
using App.State;
using Controls;
using Labels;
using Localization;
using Requests;
using Tabs;
using Melvidor.Shared.Abstracts.Files;
using Melvidor.Shared.Implementations.Helpers;
using Melvidor.Shared.Implementations.Menu;
using Melvidor.Shared.Implementations.Models;
using Melvidor.Shared.Interop;
using Microsoft.Extensions.DependencyInjection;
using static StringResources.StringTable;

namespace HomeMenu
{
    /// <summary>
    /// Subclasses supply OnMenusBuilt, which Initialize calls once the children and the lookup
    /// dictionary exist, and the two abstract enabled and visible setters.
    /// </summary>
    public abstract class MainMenuBase
    {
        /// <summary>
        /// Top-level menus, created in the constructor; their children are added later by
        /// BuildMenus.
        /// </summary>
        public MenuItem FileMenu;
        public MenuItem ModelMenu;
        public MenuItem ProjectMenu;
        public MenuItem EditMenu;
        public MenuItem ViewMenu;
        public MenuItem HelpMenu;
        public MenuItem RecentFilesMenu;
        public MenuItem AlignNozzle;
        public MenuItem ClearNozzle;
        public MenuItem LevColMenu;
        public MenuItem ManuMenu;
        public MenuItem RotateMenu;
        public MenuItem MirrorMenu;
        public MenuItem Duplicate;

        /// <summary>
        /// Source of sessions by id, the launch step, localization and the database-access flag
        /// that picks several headers.
        /// </summary>
        protected readonly IApplicationContext projectService;
        /// <summary>
        /// Its GetClipboardData result being non-null decides whether the paste entry built in
        /// BuildMenus is enabled.
        /// </summary>
        protected readonly IClipboardService printerService;
        /// <summary>
        /// Every click, thread switch and tab action in this class is forwarded through this
        /// object.
        /// </summary>
        protected readonly TabManagerBase mainWindow;

        private readonly IServiceProvider _serviceProvider;
        private readonly ILocalizationService _language;
        private readonly IRecentFiles _recentFiles;
        /// <summary>
        /// Resolved once in the constructor; passed as the extra argument of the homePage click
        /// when the database is not accessible.
        /// </summary>
        private readonly string _homePageAddress;
        /// <summary>
        /// Used as the import entry's key when the database is not accessible, both at build time
        /// and when ChangeLanguage sets the save format.
        /// </summary>
        private readonly string _translatorImport;

        /// <summary>
        /// Maps message keys to menu controls. It stays null until Initialize runs, so every
        /// handler that indexes it relies on Initialize having run. A key that is not present
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, Control2> _dictionary;

        protected abstract void SetMenuEnabled(object menuItem, bool enabled);

        protected abstract void SetMenuVisible(object menuItem, bool visible);

        /// <summary>
        /// Called last in Initialize, after _dictionary is built.
        /// </summary>
        protected abstract void OnMenusBuilt();

        /// <summary>
        /// Resolves services first, because the localization service taken from projectService is
        /// needed to translate the top-level headers.
        /// </summary>
        protected MainMenuBase(TabManagerBase mainWindow, IServiceProvider serviceProvider)
        {
            #region Translations

            // Looked up once, so later language changes do not refresh these two strings
            // themselves.
            _homePageAddress = GetMessage(64586);
            _translatorImport = GetMessage(1072);

            #endregion

            // GetRequiredService throws InvalidOperationException when a service is not
            // registered, so construction fails early instead of at first click.
            projectService = serviceProvider.GetRequiredService<IApplicationContext>();
            printerService = serviceProvider.GetRequiredService<IClipboardService>();
            _recentFiles = serviceProvider.GetRequiredService<IRecentFiles>();
            _serviceProvider = serviceProvider;
            this.mainWindow = mainWindow;
            // Taken from projectService rather than from the service provider; ChangeLanguage
            // translates through this same instance.
            _language = projectService.GetLocalization();

            // Each top-level menu keeps the untranslated key as its name and the translated text
            // as its header; ChangeLanguage rebuilds the header from the name. RecentFilesMenu
            // gets an empty header and ChangeLanguage never touches it.
            FileMenu = new MenuItem(GetMessage(1022), _language.Translate(GetMessage(1022)));
            ModelMenu = new MenuItem(GetMessage(1120), _language.Translate(GetMessage(1120)));
            ProjectMenu = new MenuItem(GetMessage(33078), _language.Translate(GetMessage(33078)));
            EditMenu = new MenuItem(GetMessage(64732), _language.Translate(GetMessage(64732)));
            ViewMenu = new MenuItem(GetMessage(1402), _language.Translate(GetMessage(1402)));
            HelpMenu = new MenuItem(GetMessage(64744), _language.Translate(GetMessage(64744)));
            RecentFilesMenu = new MenuItem(GetMessage(13930), "");
            #region Actions

            // Enabling or disabling a top-level menu passes the same value to its direct children.
            // RecentFilesMenu is not wired this way.
            FileMenu.Toggled += SetChildrenEnabled;
            ModelMenu.Toggled += SetChildrenEnabled;
            ProjectMenu.Toggled += SetChildrenEnabled;
            EditMenu.Toggled += SetChildrenEnabled;
            ViewMenu.Toggled += SetChildrenEnabled;
            HelpMenu.Toggled += SetChildrenEnabled;

            // A tab save refreshes the project-state entries, a rename refreshes the model-state
            // entry, and a close refreshes the two RecentFilesMenu entries.
            this.mainWindow.StateChanged += OnStateChanged;
            this.mainWindow.AddTabSavedHandler(UpdateProjectMenuState);
            this.mainWindow.AddTabRenamedHandler(UpdateModelMenuState);
            this.mainWindow.AddTabClosedHandler(UpdateRecentFilesMenuState);

            _recentFiles.CollectionChanged += OnRecentFilesChanged;
            // Language changes reach ChangeLanguage through OnLanguageChanged, which moves the
            // work to the main thread.
            projectService.GetLocalization().AddLanguageChanged(OnLanguageChanged);

            #endregion
        }

        /// <summary>
        /// Runs on the main thread and passes a null menu, so PopulateRecentFiles falls back to the
        /// recent-files submenu stored in _dictionary.
        /// </summary>
        public void OnRecentFilesChanged(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
            {
                MenuItem recentMenu = null;
                PopulateRecentFiles(ref recentMenu);
            });
        }

        private void OnLanguageChanged(object sender, EventArgs e)
        {
            RunOnUiThread(() => ChangeLanguage(e));
        }

        /// <summary>
        /// Recomputes the enabled state of menus and entries for the launch-step session, then
        /// refreshes the icons and the project and model entries.
        /// </summary>
        protected void OnStateChanged(object sender, EventArgs e)
        {
            // The guard runs before deferring, and the deferred action checks again before it
            // looks the session up, since the launch step may be gone by the time it runs.
            if (!projectService.GetWindowsById().Keys.Contains(projectService.GetLaunchStep()))
            {
                return;
            }

            // The work is handed to mainWindow.RunInBackground, so it runs later than this call
            // returns.
            RunOnUiThreadDeferred(() =>
            {
                if (!projectService.GetWindowsById().Keys.Contains(projectService.GetLaunchStep()))
                {
                    return;
                }
                // Read only after the second check; the indexer would throw if the key had gone.
                var session = projectService.GetWindowsById()[projectService.GetLaunchStep()];
                var projectName = session.GetProjectName();
                var state = session.CurrentProjectState;
                var isDirty = session.GetIsDirty();

                // Resets only the six top-level menus; child entries change only through the
                // branches below and the two update calls at the end.
                EnableAllMenus();

                // A dirty session disables File, Model, Project, View and Help, since these five
                // keys map to those menus in BuildMenuDictionary; Edit is not in the dictionary
                // and stays enabled.
                if (isDirty)
                {
                    _dictionary[GetMessage(65248)].IsEnabled = false;
                    _dictionary[GetMessage(37386)].IsEnabled = false;
                    _dictionary[GetMessage(65260)].IsEnabled = false;
                    _dictionary[GetMessage(65278)].IsEnabled = false;
                    _dictionary[GetMessage(65290)].IsEnabled = false;
                }
                else if (projectName == GetMessage(67402))
                {
                    // Model opens only in state GetMessage(1120) and Project only in state
                    // GetMessage(33078). The recent-files submenu also needs at least one entry,
                    // so with state GetMessage(1120) and no recent files it stays disabled.
                    _dictionary[GetMessage(37386)].IsEnabled = state == GetMessage(1120);
                    _dictionary[GetMessage(65260)].IsEnabled = state == GetMessage(33078);
                    _dictionary[GetMessage(64910)].IsEnabled = state == GetMessage(1120);
                    _dictionary[GetMessage(65088)].IsEnabled = state == GetMessage(1120) && ((MenuItem)_dictionary[GetMessage(65088)]).GetSubItems().Count > 0;

                    // With no models, eight entries are disabled: two in File, five in Model and
                    // one in View.
                    if (session.Models.Count <= 0)
                    {
                        _dictionary[GetMessage(65436)].IsEnabled = false;
                        _dictionary[GetMessage(65448)].IsEnabled = false;
                        _dictionary[GetMessage(65602)].IsEnabled = false;
                        _dictionary[GetMessage(65634)].IsEnabled = false;
                        _dictionary[GetMessage(65656)].IsEnabled = false;
                        _dictionary[GetMessage(65670)].IsEnabled = false;
                        _dictionary[GetMessage(65688)].IsEnabled = false;
                        _dictionary[GetMessage(66336)].IsEnabled = false;
                    }
                    // Without a printer these entries keep their earlier values. Here resin
                    // printers get one group of projectOptions entries and non-resin printers the
                    // other. Legacy status further limits positions [4] and [7].
                    if (session.Printer is not null)
                    {
                        _dictionary[GetMessage(65930)].IsEnabled = !session.Printer.IsResin;
                        var notResin = !session.Printer.IsResin;
                        _dictionary[GetMessage(65958)].IsEnabled = notResin;
                        _dictionary[GetMessage(65990)].IsEnabled = notResin;
                        _dictionary[GetMessage(66032)].IsEnabled = notResin;

                        _dictionary[GetMessage(66058)].IsEnabled = session.Printer.IsResin;
                        _dictionary[GetMessage(66140)].IsEnabled = session.Printer.IsResin && !session.Printer.IsLegacy();
                        _dictionary[GetMessage(64964)].IsEnabled = session.Printer.IsResin;
                        // Runs after the no-models block, so a non-legacy printer turns this entry
                        // back on even when the session has no models.
                        _dictionary[GetMessage(65688)].IsEnabled = !session.Printer.IsLegacy();
                    }
                }
                else if (projectName == GetMessage(67420))
                {
                    // These three branches disable the same seven entries: the Model, Project and
                    // View menus, two File entries, the save entry and the recent-files submenu.
                    _dictionary[GetMessage(37386)].IsEnabled = false;
                    _dictionary[GetMessage(65260)].IsEnabled = false;
                    _dictionary[GetMessage(65278)].IsEnabled = false;
                    _dictionary[GetMessage(65436)].IsEnabled = false;
                    _dictionary[GetMessage(65448)].IsEnabled = false;
                    _dictionary[GetMessage(54950)].IsEnabled = false;
                    _dictionary[GetMessage(65088)].IsEnabled = false;
                }
                else if (projectName == GetMessage(65480))
                {
                    _dictionary[GetMessage(37386)].IsEnabled = false;
                    _dictionary[GetMessage(65260)].IsEnabled = false;
                    _dictionary[GetMessage(65278)].IsEnabled = false;
                    _dictionary[GetMessage(65436)].IsEnabled = false;
                    _dictionary[GetMessage(65448)].IsEnabled = false;
                    _dictionary[GetMessage(54950)].IsEnabled = false;
                    _dictionary[GetMessage(65088)].IsEnabled = false;
                }
                else if (projectName == GetMessage(67438))
                {
                    _dictionary[GetMessage(37386)].IsEnabled = false;
                    _dictionary[GetMessage(65260)].IsEnabled = false;
                    _dictionary[GetMessage(65278)].IsEnabled = false;
                    _dictionary[GetMessage(65436)].IsEnabled = false;
                    _dictionary[GetMessage(65448)].IsEnabled = false;
                    _dictionary[GetMessage(65088)].IsEnabled = false;
                    _dictionary[GetMessage(54950)].IsEnabled = false;
                }
                else
                {
                    // Same as the branches above, except the save entry keeps its earlier value
                    // and the recent-files submenu is enabled whenever it has entries.
                    _dictionary[GetMessage(37386)].IsEnabled = false;
                    _dictionary[GetMessage(65260)].IsEnabled = false;
                    _dictionary[GetMessage(65278)].IsEnabled = false;
                    _dictionary[GetMessage(65436)].IsEnabled = false;
                    _dictionary[GetMessage(65448)].IsEnabled = false;
                    _dictionary[GetMessage(65088)].IsEnabled = ((MenuItem)_dictionary[GetMessage(65088)]).GetSubItems().Count > 0;
                }

                mainWindow.UpdateIcons(projectService.GetLaunchStep());
                // Runs last, so its GetIsValid results win for every key it sets, including two
                // keys already assigned in the branches above.
                UpdateProjectMenuState(null, null);
                UpdateModelMenuState(null, null);
            });
        }

        /// <summary>
        /// Expects the launch step to be a key of GetWindowsById; the indexer throws otherwise.
        /// Most entries follow session.GetIsValid(), while the paste entry follows clipboard
        /// contents.
        /// </summary>
        protected void UpdateProjectMenuState(object sender, EventArgs e)
        {
            var session = projectService.GetWindowsById()[projectService.GetLaunchStep()];
            _dictionary[GetMessage(64756)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64782)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64816)].IsEnabled = session.GetIsValid();
            // The clipboard-change handler in BuildMenus sets this same entry with a stricter
            // rule; whichever runs later decides its state.
            _dictionary[GetMessage(64828)].IsEnabled = printerService.GetClipboardData() != null;
            _dictionary[GetMessage(64842)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64854)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64868)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64884)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(61554)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64910)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64940)].IsEnabled = session.GetIsValid();
            _dictionary[GetMessage(64964)].IsEnabled = session.GetIsValid();
        }

        protected void UpdateModelMenuState(object sender, EventArgs e)
        {
            var session = projectService.GetWindowsById()[projectService.GetLaunchStep()];
            // This key maps to a Project menu entry, not to the Model menu.
            _dictionary[GetMessage(65030)].IsEnabled = session.GetIsReady();
        }

        protected void UpdateRecentFilesMenuState(object sender, EventArgs e)
        {
            var session = projectService.GetWindowsById()[projectService.GetLaunchStep()];
            // These keys map to positions [0] and [1] of RecentFilesMenu, which
            // BuildRecentFilesMenu creates disabled.
            _dictionary[GetMessage(65060)].IsEnabled = session.GetIsLoaded();
            _dictionary[GetMessage(65074)].IsEnabled = session.GetIsModified();
        }

        /// <summary>
        /// The order matters. BuildMenus must add the children before BuildMenuDictionary looks
        /// them up by name. BuildRecentFilesMenu must add its two entries before the dictionary
        /// indexes positions [0] and [1]. OnMenusBuilt can then rely on _dictionary.
        /// </summary>
        public void Initialize()
        {
            BuildMenus();
            BuildRecentFilesMenu();
            _dictionary = BuildMenuDictionary();
            OnMenusBuilt();
        }

        /// <summary>
        /// Sets the dirty flag on the session with this id, or on the current window when the id is
        /// unknown, then recomputes all menu states. For example, SetPrinterEnabled(true, 7) with
        /// no session 7 marks the current window dirty; if that window is the launch step, five
        /// top-level menus become disabled.
        /// </summary>
        public void SetPrinterEnabled(bool enabled, int id)
        {
            if (projectService.GetWindowsById().ContainsKey(id))
            {
                projectService.GetWindowsById()[id].SetIsDirty(enabled);
            }
            else
            {
                projectService.GetCurrentWindow().SetIsDirty(enabled);
            }
            OnStateChanged(null, null);
        }

        /// <summary>
        /// Walks a path of menu names and clicks the entry at its end. For example,
        /// GetMessage(1022) followed by GetMessage(1046) selects FileMenu and then its child named
        /// GetMessage(1046). An unknown name anywhere in the path yields null and nothing is
        /// clicked.
        /// </summary>
        public void InvokeMenuItem(params string[] names)
        {
            if (names.Length == 0)
            {
                return;
            }
            FindMenuItem(out MenuItem menuItem, names);
            // IsEnabled is checked both as seen through MenuItem and through Control2, and both
            // must be true before OnClicked runs.
            if (menuItem != null && menuItem.IsEnabled && ((Control2)menuItem).IsEnabled)
            {
                menuItem.OnClicked();
            }
        }

        /// <summary>
        /// Clears the submenu and refills it from the recent-files list. A null menu means the one
        /// stored under GetMessage(65088), which needs Initialize to have run; BuildMenus passes
        /// its own item because the dictionary does not exist yet.
        /// </summary>
        public virtual void PopulateRecentFiles(ref MenuItem recentMenu)
        {
            if (recentMenu == null)
            {
                recentMenu = (MenuItem)_dictionary[GetMessage(65088)];
            }
            recentMenu.GetSubItems().Clear();

            var homeFiles = ConvertToHomeFilesHelper.ConvertToHomeFiles(_recentFiles.GetRecentFilesList());
            // string.Compare orders the Date strings as text, not as parsed values; after Reverse
            // the largest string comes first, so Date values "a", "c", "b" end up as "c", "b",
            // "a".
            homeFiles.Sort((x, y) => string.Compare(x.Date, y.Date));
            homeFiles.Reverse();

            foreach (var homefile in homeFiles)
            {
                // The file name goes through CreateMenuItem, so it is treated as a translation key
                // and its header is cut to 65 characters.
                var item = CreateMenuItem(homefile.Name);
                item.Clicked += (_, _) =>
                {
                    var session = projectService.GetWindowsById()[projectService.GetLaunchStep()];
                    // Clicking only acts when the launch-step session has project name
                    // GetMessage(67494) or state GetMessage(1120); otherwise the click does
                    // nothing. Each handler holds its own homefile, because a foreach variable is
                    // fresh on every iteration.
                    if (session.GetProjectName() == GetMessage(67494) || session.CurrentProjectState == GetMessage(1120))
                    {
                        TrackEventWithParams(GetMessage(68034), GetMessage(68062), homefile.FullPath);
                    }
                };
                recentMenu.GetSubItems().Add(item);
            }
        }

        /// <summary>
        /// Rewrites headers from each item's untranslated Name. Unlike CreateMenuItem it translates
        /// through _language and does not cut headers to 65 characters.
        /// </summary>
        public virtual void ChangeLanguage(EventArgs e)
        {
            FileMenu.Header = _language.Translate(FileMenu.Name);
            ModelMenu.Header = _language.Translate(ModelMenu.Name);
            ProjectMenu.Header = _language.Translate(ProjectMenu.Name);
            EditMenu.Header = _language.Translate(EditMenu.Name);
            ViewMenu.Header = _language.Translate(ViewMenu.Name);
            HelpMenu.Header = _language.Translate(HelpMenu.Name);

            // Resolved on every call, so the strings land on whatever instance the provider
            // returns now.
            var c = _serviceProvider.GetRequiredService<IProjectCommands>();
            // Chooses the key with the same database-access test used for the import entry in
            // BuildMenus.
            c.SetSaveFormat(projectService.IsDatabaseAccessible() ? _language.Translate(GetMessage(65112)) : _language.Translate(_translatorImport));
            c.OpenImport = _language.Translate(GetMessage(65138));
            c.OpenProject = _language.Translate(GetMessage(1046));
            c.Save = _language.Translate(GetMessage(1034));
            c.SaveProject = _language.Translate(GetMessage(65162));
            // Items with a null Name are skipped, so they keep their current header.
            foreach (var item in FileMenu.GetSubItems())
            {
                if (item.Name == null) continue;
                item.Header = _language.Translate(item.Name);
            }
            foreach (var item in EditMenu.GetSubItems())
            {
                if (item.Name == null) continue;
                item.Header = _language.Translate(item.Name);
            }
            foreach (var item in ViewMenu.GetSubItems())
            {
                if (item.Name == null) continue;
                item.Header = _language.Translate(item.Name);
            }
            foreach (var item in HelpMenu.GetSubItems())
            {
                if (item.Name == null) continue;
                item.Header = _language.Translate(item.Name);
            }

            foreach (var item in ModelMenu.GetSubItems())
            {
                if (item.Name == null) continue;
                item.Header = _language.Translate(item.Name);
                // Only the child menus named GetMessage(65200) in Model and GetMessage(65224) in
                // Project are walked one level deeper; other nested entries, such as the
                // recent-files list, keep their headers.
                if (item.Name != GetMessage(65200)) continue;
                foreach (var child in ((MenuItem)item).GetSubItems())
                {
                    child.Header = _language.Translate(child.Name);
                }
            }
            foreach (var item in ProjectMenu.GetSubItems())
            {
                if (item.Name == null) continue;
                item.Header = _language.Translate(item.Name);
                if (item.Name != GetMessage(65224)) continue;
                foreach (var child in ((MenuItem)item).GetSubItems())
                {
                    child.Header = _language.Translate(child.Name);
                }
            }

            // Called after all headers are rewritten.
            mainWindow.OnTabsReset();
        }

        protected void RunOnUiThread(Action a)
        {
            mainWindow.InvokeOnMainThread(a);
        }

        /// <summary>
        /// Despite the method name, the action goes to mainWindow.RunInBackground rather than
        /// InvokeOnMainThread.
        /// </summary>
        protected void RunOnUiThreadDeferred(Action a)
        {
            mainWindow.RunInBackground(a);
        }

        protected void RunOnUiThreadWithDelay(Action a, int tabId)
        {
            mainWindow.InvokeOnMainThread(a, tabId);
        }

        /// <summary>
        /// Forwards the pair of keys to mainWindow.TryRunScript without touching menu state.
        /// </summary>
        protected void TrackEvent(string a, string b)
        {
            mainWindow.TryRunScript(a, b);
        }

        /// <summary>
        /// Like TrackEvent, but the extra arguments are passed on through
        /// mainWindow.TryRunActiveScript.
        /// </summary>
        protected void TrackEventWithParams(string a, string b, params object[] args)
        {
            mainWindow.TryRunActiveScript(a, b, args);
        }

        protected void ShowMessage(string a, string b)
        {
            mainWindow.CallServiceOnAllBrowsers(a, b);
        }

        /// <summary>
        /// Edit is reset here even though BuildMenus gives it no children.
        /// </summary>
        protected void EnableAllMenus()
        {
            FileMenu.IsEnabled = true;
            ModelMenu.IsEnabled = true;
            ProjectMenu.IsEnabled = true;
            EditMenu.IsEnabled = true;
            ViewMenu.IsEnabled = true;
            HelpMenu.IsEnabled = true;
        }

        /// <summary>
        /// Keys map to the five top-level menus and to child entries found by their untranslated
        /// Name inside their own parent, so the same name can appear under two menus. The
        /// collection initializer calls Add, so two equal keys would throw ArgumentException.
        /// </summary>
        private Dictionary<string, Control2> BuildMenuDictionary()
        {
            // The eight projectOptions entries are found by position, so reordering the list in
            // BuildMenus changes which entry each key controls. Position [0] is optionA, [1]
            // optionF, [2] optionC, [3] optionB, [4] optionD, [5] optionG, [6] optionH and [7]
            // optionE.
            return new Dictionary<string, Control2>
            {
                {GetMessage(65248), FileMenu},
                {GetMessage(37386), ModelMenu},
                {GetMessage(65260), ProjectMenu},
                {GetMessage(65278), ViewMenu},
                {GetMessage(65290), HelpMenu},
                {GetMessage(65302), FileMenu.FindSubItemByName(GetMessage(1096))},
                {GetMessage(65326), FileMenu.FindSubItemByName(GetMessage(1046))},
                {GetMessage(65352), FileMenu.FindSubItemByName(GetMessage(65374))},
                {GetMessage(54950), FileMenu.FindSubItemByName(GetMessage(58496))},
                {GetMessage(65396), FileMenu.FindSubItemByName(GetMessage(65416))},
                {GetMessage(65436), FileMenu.FindSubItemByName(GetMessage(1034))},
                {GetMessage(65448), FileMenu.FindSubItemByName(GetMessage(65464))},
                {GetMessage(65088), FileMenu.FindSubItemByName(GetMessage(6298))},
                {GetMessage(65480), FileMenu.FindSubItemByName(GetMessage(55230))},
                {GetMessage(65506), ModelMenu.FindSubItemByName(GetMessage(1134))},
                {GetMessage(65522), ModelMenu.FindSubItemByName(GetMessage(65554))},
                {GetMessage(64816), ModelMenu.FindSubItemByName(GetMessage(1578))},
                {GetMessage(64828), ModelMenu.FindSubItemByName(GetMessage(1590))},
                {GetMessage(64756), ModelMenu.FindSubItemByName(GetMessage(65586))},
                {GetMessage(65602), ModelMenu.FindSubItemByName(GetMessage(1556))},
                {GetMessage(64782), ModelMenu.FindSubItemByName(GetMessage(1150))},
                {GetMessage(64842), ModelMenu.FindSubItemByName(GetMessage(1184))},
                {GetMessage(64854), ModelMenu.FindSubItemByName(GetMessage(1196))},
                {GetMessage(64868), ModelMenu.FindSubItemByName(GetMessage(1210))},
                {GetMessage(65634), ModelMenu.FindSubItemByName(GetMessage(1328))},
                {GetMessage(64884), ModelMenu.FindSubItemByName(GetMessage(1226))},
                {GetMessage(65656), ModelMenu.FindSubItemByName(GetMessage(1314))},
                {GetMessage(64940), ModelMenu.FindSubItemByName(GetMessage(1252))},
                {GetMessage(65670), ModelMenu.FindSubItemByName(GetMessage(1296))},
                {GetMessage(65688), ModelMenu.FindSubItemByName(GetMessage(1350))},
                {GetMessage(61554), ModelMenu.FindSubItemByName(GetMessage(65200))},
                {GetMessage(65702), ProjectMenu.FindSubItemByName(GetMessage(65738))},
                {GetMessage(65774), ProjectMenu.FindSubItemByName(GetMessage(1556))},
                {GetMessage(65030), ProjectMenu.FindSubItemByName(GetMessage(65586))},
                {GetMessage(65810), ProjectMenu.FindSubItemByName(GetMessage(65832))},
                {GetMessage(64964), ProjectMenu.FindSubItemByName(GetMessage(65854))},
                {GetMessage(65906), ProjectMenu.FindSubItemByName(GetMessage(65224))},
                {GetMessage(65930), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[0]},
                {GetMessage(65958), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[1]},
                {GetMessage(65990), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[2]},
                {GetMessage(66032), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[3]},
                {GetMessage(66058), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[4]},
                {GetMessage(66088), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[5]},
                {GetMessage(66114), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[6]},
                {GetMessage(66140), ((MenuItem)ProjectMenu.FindSubItemByName(GetMessage(65224))).GetSubItems()[7]},
                {GetMessage(13892), ViewMenu.FindSubItemByName(GetMessage(1464))},
                {GetMessage(13918), ViewMenu.FindSubItemByName(GetMessage(1474))},
                {GetMessage(66166), ViewMenu.FindSubItemByName(GetMessage(1486))},
                {GetMessage(13930), ViewMenu.FindSubItemByName(GetMessage(1364))},
                {GetMessage(13902), ViewMenu.FindSubItemByName(GetMessage(1500))},
                {GetMessage(66180), ViewMenu.FindSubItemByName(GetMessage(66196))},
                {GetMessage(66212), ViewMenu.FindSubItemByName(GetMessage(66230))},
                {GetMessage(66248), ViewMenu.FindSubItemByName(GetMessage(66268))},
                {GetMessage(66288), ViewMenu.FindSubItemByName(GetMessage(66312))},
                {GetMessage(66336), ViewMenu.FindSubItemByName(GetMessage(1444))},
                {GetMessage(64910), ViewMenu.FindSubItemByName(GetMessage(1414))},
                {GetMessage(66356), ViewMenu.FindSubItemByName(GetMessage(1528))},
                {GetMessage(66384), HelpMenu.FindSubItemByName(GetMessage(66400))},
                {GetMessage(66416), HelpMenu.FindSubItemByName(GetMessage(6820))},
                {GetMessage(66440), HelpMenu.FindSubItemByName(GetMessage(66472))},
                {GetMessage(66504), HelpMenu.FindSubItemByName(GetMessage(66518))},
                {GetMessage(66532), HelpMenu.FindSubItemByName(GetMessage(66566))},
                {GetMessage(65060), RecentFilesMenu.GetSubItems()[0]},
                {GetMessage(65074), RecentFilesMenu.GetSubItems()[1]}
            };
        }

        /// <summary>
        /// Adds every child entry in display order, with DefaultRequest items between groups. Some
        /// entries are added only when the database is accessible or the project service is not
        /// initialized; both flags are read once here.
        /// </summary>
        private void BuildMenus()
        {
            var unloadProject = CreateMenuItem(GetMessage(1096), null, GetMessage(66600));
            // This entry and closeProject both call AddNewTab; they differ only in the boolean
            // passed.
            unloadProject.Clicked += (_, _) => mainWindow.AddNewTab(false, LabelKey.None);

            var openProject = CreateMenuItem(GetMessage(1046), null, GetMessage(66616));
            openProject.Clicked += (_, _) =>
            {
                // A null path means no choice was made, and nothing opens.
                var path = _serviceProvider.GetRequiredService<IProjectCommands>().BrowseForImport();
                if (path == null)
                    return;
                mainWindow.OpenProject(path);
            };

            // The key chosen here becomes the item's Name, so ChangeLanguage later translates the
            // same key.
            var import = CreateMenuItem(projectService.IsDatabaseAccessible() ? GetMessage(65112) : _translatorImport, null, GetMessage(66632));
            import.Clicked += (_, _) =>
            {
                // Null, empty or whitespace paths are ignored.
                var path = _serviceProvider.GetRequiredService<IProjectCommands>().BrowseForProject();
                if (!string.IsNullOrWhiteSpace(path))
                {
                    mainWindow.OpenFileByPath(path);
                }
            };

            var recentMenu = CreateMenuItem(GetMessage(6298));
            recentMenu.Toggled += SetChildrenEnabled;
            // Passes a non-null reference so PopulateRecentFiles fills this item directly, because
            // _dictionary is not built yet.
            PopulateRecentFiles(ref recentMenu);

            var saveProject = CreateMenuItem(GetMessage(58496));
            saveProject.Clicked += (_, _) => mainWindow.SwitchToNextTab(false);

            var saveAs = CreateMenuItem(GetMessage(65416));
            saveAs.Clicked += (_, _) => mainWindow.CloseAllTabs(false, false);

            var openDocs = CreateMenuItem(GetMessage(1034), null, GetMessage(66648));
            openDocs.Clicked += (_, _) => TrackEvent(GetMessage(954), GetMessage(7156));

            var openForum = CreateMenuItem(GetMessage(65464));
            openForum.Clicked += (_, _) => TrackEvent(GetMessage(954), GetMessage(68082));

            var exit = CreateMenuItem(GetMessage(55230));
            exit.Clicked += (_, _) => mainWindow.ShowStartTab();

            var closeProject = CreateMenuItem(GetMessage(66664));
            closeProject.Clicked += (_, _) => mainWindow.AddNewTab(true, LabelKey.None);

            var print = projectService.IsDatabaseAccessible() ? CreateMenuItem(GetMessage(55164)) : CreateMenuItem(GetMessage(55136));
            print.Clicked += (_, _) => mainWindow.AddSolviTecTab();

            FileMenu.GetSubItems().Add(unloadProject);
            FileMenu.GetSubItems().Add(openProject);
            FileMenu.GetSubItems().Add(import);
            FileMenu.GetSubItems().Add(new DefaultRequest());
            FileMenu.GetSubItems().Add(saveProject);
            FileMenu.GetSubItems().Add(saveAs);
            FileMenu.GetSubItems().Add(openDocs);
            FileMenu.GetSubItems().Add(openForum);
            FileMenu.GetSubItems().Add(new DefaultRequest());
            FileMenu.GetSubItems().Add(recentMenu);
            FileMenu.GetSubItems().Add(closeProject);
            // Checked once while building; the entry does not appear later even if the flag
            // changes.
            if (!projectService.IsInitialized())
            {
                FileMenu.GetSubItems().Add(print);
            }
            FileMenu.GetSubItems().Add(new DefaultRequest());
            FileMenu.GetSubItems().Add(exit);

            var addModel = CreateMenuItem(GetMessage(1150), null, GetMessage(66684));
            addModel.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(1150));
            var newItem = CreateMenuItem(GetMessage(1184), null, GetMessage(66700));
            newItem.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(1184));
            var duplicate = CreateMenuItem(GetMessage(1196), null, GetMessage(66716));
            duplicate.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(1196));
            var rename = CreateMenuItem(GetMessage(1210), null, GetMessage(66732));
            rename.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(1210));
            var delete = CreateMenuItem(GetMessage(1226), null, GetMessage(66748));
            delete.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(1226));
            var openLog = CreateMenuItem(GetMessage(1134), null, GetMessage(66764));
            openLog.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(68112));
            var openSettings = CreateMenuItem(GetMessage(65554));
            openSettings.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(68132));
            var showAbout = CreateMenuItem(GetMessage(1578), null, GetMessage(66780));
            showAbout.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(60720));

            var modelPaste = CreateMenuItem(GetMessage(1590), null, GetMessage(66796));
            modelPaste.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(60754));
            // Initial state comes from the clipboard; later changes go through the handler below.
            modelPaste.IsEnabled = printerService.GetClipboardData() != null;
            printerService.AddClipboardChanged((sender, _) =>
            {
                RunOnUiThread(() =>
                {
                    var projectName = projectService.GetWindowsById()[projectService.GetLaunchStep()].GetProjectName();
                    var state = projectService.GetWindowsById()[projectService.GetLaunchStep()].CurrentProjectState;
                    // After a clipboard change the entry is enabled only when the event's sender
                    // is non-null, the launch-step session has project name GetMessage(67402) and
                    // its state is GetMessage(1120).
                    modelPaste.IsEnabled = sender != null && projectName == GetMessage(67402) && state == GetMessage(1120);
                });
            });

            var selectAll = CreateMenuItem(GetMessage(65586), null, GetMessage(66812));
            selectAll.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(60850));
            var invertSelection = CreateMenuItem(GetMessage(1556), null, GetMessage(66842));
            invertSelection.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(60778));
            var zoomIn = CreateMenuItem(GetMessage(1328), null, GetMessage(66858));
            zoomIn.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(68166));
            var zoomOut = CreateMenuItem(GetMessage(1252), null, GetMessage(66874));
            zoomOut.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(1252));
            var resetZoom = CreateMenuItem(GetMessage(1296), null, GetMessage(66890));
            resetZoom.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(1296));
            var fitToView = CreateMenuItem(GetMessage(1350), null, GetMessage(66906));
            fitToView.Clicked += (_, _) => TrackEvent(GetMessage(60524), GetMessage(1350));
            var gridToggle = CreateMenuItem(GetMessage(1314), null, GetMessage(66922));
            gridToggle.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(1314));
            var english = CreateMenuItem(GetMessage(66938));
            english.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(66938));
            var german = CreateMenuItem(GetMessage(66952));
            german.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(66952));
            var polish = CreateMenuItem(GetMessage(66966));
            polish.Clicked += (_, _) => TrackEvent(GetMessage(16704), GetMessage(66966));
            // Passing a child list makes this a submenu: CreateMenuItem wires child enabling and a
            // click that focuses the active browser.
            var languages = CreateMenuItem(GetMessage(65200), new List<MenuItem>
            {
                english,
                german,
                polish
            });

            ModelMenu.GetSubItems().Add(openLog);
            ModelMenu.GetSubItems().Add(openSettings);
            ModelMenu.GetSubItems().Add(showAbout);
            ModelMenu.GetSubItems().Add(modelPaste);
            ModelMenu.GetSubItems().Add(selectAll);
            ModelMenu.GetSubItems().Add(new DefaultRequest());
            ModelMenu.GetSubItems().Add(invertSelection);
            ModelMenu.GetSubItems().Add(new DefaultRequest());
            ModelMenu.GetSubItems().Add(addModel);
            ModelMenu.GetSubItems().Add(newItem);
            ModelMenu.GetSubItems().Add(duplicate);
            ModelMenu.GetSubItems().Add(rename);
            ModelMenu.GetSubItems().Add(zoomIn);
            ModelMenu.GetSubItems().Add(delete);
            ModelMenu.GetSubItems().Add(gridToggle);
            ModelMenu.GetSubItems().Add(zoomOut);
            ModelMenu.GetSubItems().Add(resetZoom);
            ModelMenu.GetSubItems().Add(fitToView);
            ModelMenu.GetSubItems().Add(languages);

            var license = CreateMenuItem(GetMessage(65738));
            license.Clicked += (_, _) => TrackEvent(GetMessage(58826), GetMessage(68184));
            var releaseNotes = CreateMenuItem(GetMessage(1556), null, GetMessage(66980));
            releaseNotes.Clicked += (_, _) => TrackEvent(GetMessage(58826), GetMessage(60812));
            var tutorial = CreateMenuItem(GetMessage(65586), null, GetMessage(67000));
            tutorial.Clicked += (_, _) => TrackEvent(GetMessage(58826), GetMessage(60876));
            var faq = CreateMenuItem(GetMessage(65854));
            faq.Clicked += (_, _) => TrackEvent(GetMessage(58826), GetMessage(68228));
            var samples = CreateMenuItem(GetMessage(65832));
            samples.Clicked += (_, _) => TrackEvent(GetMessage(58826), GetMessage(68292));
            var optionA = CreateMenuItem(GetMessage(67010));
            // Each option sends the same key pair with its own number: A 1, B 2, C 3, D 4, E 7, F
            // 6, G 2, H 3.
            optionA.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 1);
            var optionB = CreateMenuItem(GetMessage(67024));
            optionB.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 2);
            var optionC = CreateMenuItem(GetMessage(67036));
            optionC.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 3);
            var optionD = CreateMenuItem(GetMessage(67064));
            optionD.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 4);
            var optionE = CreateMenuItem(GetMessage(67080));
            optionE.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 7);
            var optionF = CreateMenuItem(GetMessage(67092));
            optionF.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 6);
            var optionG = CreateMenuItem(GetMessage(67110));
            optionG.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 2);
            var optionH = CreateMenuItem(GetMessage(67122));
            optionH.Clicked += (_, _) => TrackEventWithParams(GetMessage(58826), GetMessage(68330), 3);
            // This list order, not the creation order above, fixes the positions that
            // BuildMenuDictionary indexes.
            var projectOptions = CreateMenuItem(GetMessage(65224), new List<MenuItem>
            {
                optionA,
                optionF,
                optionC,
                optionB,
                optionD,
                optionG,
                optionH,
                optionE
            });

            ProjectMenu.GetSubItems().Add(license);
            ProjectMenu.GetSubItems().Add(new DefaultRequest());
            ProjectMenu.GetSubItems().Add(releaseNotes);
            ProjectMenu.GetSubItems().Add(tutorial);
            ProjectMenu.GetSubItems().Add(samples);
            ProjectMenu.GetSubItems().Add(faq);
            ProjectMenu.GetSubItems().Add(new DefaultRequest());
            ProjectMenu.GetSubItems().Add(projectOptions);

            var printerSettings = CreateMenuItem(GetMessage(1516), null, GetMessage(67134));
            printerSettings.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1516));
            var viewA = CreateMenuItem(GetMessage(1464), null, GetMessage(67158));
            viewA.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1464));
            var viewB = CreateMenuItem(GetMessage(1474), null, GetMessage(67182));
            viewB.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1474));
            var viewC = CreateMenuItem(GetMessage(1486), null, GetMessage(67206));
            viewC.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1486));
            var viewD = CreateMenuItem(GetMessage(1364), null, GetMessage(67230));
            viewD.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1364));
            var viewE = CreateMenuItem(GetMessage(1500), null, GetMessage(67254));
            viewE.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1500));
            var displayModeA = CreateMenuItem(GetMessage(66196));
            displayModeA.Clicked += (_, _) => TrackEventWithParams(GetMessage(68362), GetMessage(68396), 1);
            var displayModeB = CreateMenuItem(GetMessage(66230));
            displayModeB.Clicked += (_, _) => TrackEventWithParams(GetMessage(68362), GetMessage(68396), 2);
            var displayModeC = CreateMenuItem(GetMessage(66268));
            // C and D send their own key as the second argument, while A and B send
            // GetMessage(68396).
            displayModeC.Clicked += (_, _) => TrackEventWithParams(GetMessage(68362), GetMessage(66268), 2);
            var displayModeD = CreateMenuItem(GetMessage(66312));
            displayModeD.Clicked += (_, _) => TrackEventWithParams(GetMessage(68362), GetMessage(66312), 2);
            var viewF = CreateMenuItem(GetMessage(1444), null, GetMessage(67278));
            viewF.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1444));
            var viewG = CreateMenuItem(GetMessage(1414), null, GetMessage(67314));
            viewG.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1414));
            var viewH = CreateMenuItem(GetMessage(1528), null, GetMessage(67338));
            viewH.Clicked += (_, _) => TrackEvent(GetMessage(68362), GetMessage(1528));

            ViewMenu.GetSubItems().Add(printerSettings);
            ViewMenu.GetSubItems().Add(viewA);
            ViewMenu.GetSubItems().Add(viewB);
            ViewMenu.GetSubItems().Add(viewC);
            ViewMenu.GetSubItems().Add(viewD);
            ViewMenu.GetSubItems().Add(viewE);
            ViewMenu.GetSubItems().Add(new DefaultRequest());
            ViewMenu.GetSubItems().Add(displayModeA);
            ViewMenu.GetSubItems().Add(displayModeB);
            // When the database is not accessible these two entries are never added to ViewMenu.
            if (projectService.IsDatabaseAccessible())
            {
                ViewMenu.GetSubItems().Add(displayModeC);
                ViewMenu.GetSubItems().Add(displayModeD);
            }
            ViewMenu.GetSubItems().Add(new DefaultRequest());
            ViewMenu.GetSubItems().Add(viewF);
            ViewMenu.GetSubItems().Add(viewG);
            ViewMenu.GetSubItems().Add(new DefaultRequest());
            ViewMenu.GetSubItems().Add(viewH);

            var projectLink = CreateMenuItem(GetMessage(66400));
            projectLink.Clicked += (_, _) =>
            {
                // An empty or whitespace URL makes the click do nothing. The URL is read again
                // when starting the process; UseShellExecute lets the operating system open it
                // with its default handler.
                if (string.IsNullOrWhiteSpace(projectService.GetActivePrinter().GetStableFeatureRequestUrl()))
                {
                    return;
                }
                Process.Start(new ProcessStartInfo(projectService.GetActivePrinter().GetStableFeatureRequestUrl()) { UseShellExecute = true });
            };

            var helpLink = CreateMenuItem(GetMessage(6820));
            helpLink.Clicked += (_, _) =>
            {
                if (string.IsNullOrWhiteSpace(projectService.GetActivePrinter().GetStableManualUrl()))
                {
                    return;
                }
                Process.Start(new ProcessStartInfo(projectService.GetActivePrinter().GetStableManualUrl()) { UseShellExecute = true });
            };

            var supportLink = CreateMenuItem(GetMessage(66472));
            supportLink.Clicked += (_, _) =>
            {
                if (string.IsNullOrWhiteSpace(projectService.GetActivePrinter().GetStableBugReportUrl()))
                {
                    return;
                }
                Process.Start(new ProcessStartInfo(projectService.GetActivePrinter().GetStableBugReportUrl()) { UseShellExecute = true });
            };

            // The header key depends on database access. The click always sends GetMessage(66518),
            // with the current language and either an empty string or _homePageAddress.
            var homePage = projectService.IsDatabaseAccessible() ? CreateMenuItem(GetMessage(67362)) : CreateMenuItem(GetMessage(66518));
            homePage.Clicked += (_, _) =>
            {
                var language = projectService.GetLanguage();
                TrackEventWithParams(GetMessage(54762), GetMessage(66518), language, projectService.IsDatabaseAccessible() ? string.Empty : _homePageAddress);
            };

            var resetLayout = CreateMenuItem(GetMessage(66566));
            resetLayout.Clicked += (_, _) =>
            {
                // Selects the update tab and then the home tab before sending the tracked call
                // with true.
                mainWindow.SelectUpdateTab();
                mainWindow.SelectHomeTab();
                TrackEventWithParams(GetMessage(54560), GetMessage(68416), true);
            };

            HelpMenu.GetSubItems().Add(projectLink);
            HelpMenu.GetSubItems().Add(helpLink);
            HelpMenu.GetSubItems().Add(supportLink);
            HelpMenu.GetSubItems().Add(new DefaultRequest());
            HelpMenu.GetSubItems().Add(resetLayout);
            HelpMenu.GetSubItems().Add(homePage);
        }

        /// <summary>
        /// Both entries start disabled; UpdateRecentFilesMenuState enables them later through the
        /// keys that map to positions [0] and [1].
        /// </summary>
        private void BuildRecentFilesMenu()
        {
            var first = CreateMenuItem(GetMessage(1378));
            first.IsEnabled = false;
            first.Clicked += (_, _) => TrackEvent(GetMessage(54638), GetMessage(1378));

            var second = CreateMenuItem(GetMessage(1390));
            second.IsEnabled = false;
            second.Clicked += (_, _) => TrackEvent(GetMessage(54638), GetMessage(1390));

            RecentFilesMenu.GetSubItems().Add(first);
            RecentFilesMenu.GetSubItems().Add(second);
        }

        /// <summary>
        /// The header is the translated key, cut to at most 65 characters. An 80-character
        /// translation keeps its first 65 characters plus the suffix from GetMessage(67390), while
        /// a header of 65 or fewer is used as is. Name keeps the untranslated key that
        /// ChangeLanguage and FindSubItemByName match against.
        /// </summary>
        private MenuItem CreateMenuItem(string key, List<MenuItem> children = null, string tooltip = null)
        {
            var header = projectService.Translate(key);
            var item = new MenuItem { Name = key };
            item.Header = header.Length <= 65 ? header : header.Substring(0, 65) + GetMessage(67390);
            item.Tooltip = tooltip;
            // A null list returns a plain entry. Any non-null list, even an empty one, gets the
            // submenu wiring below.
            if (children == null)
            {
                return item;
            }
            foreach (var child in children)
            {
                item.GetSubItems().Add(child);
            }
            item.Toggled += SetChildrenEnabled;
            item.Clicked += (_, _) => mainWindow.FocusActiveBrowser();
            return item;
        }

        /// <summary>
        /// Changes only direct children; deeper levels follow only if their own Toggled handlers
        /// respond. The exact-type test skips DefaultRequest items but not subclasses of it.
        /// </summary>
        private void SetChildrenEnabled(object menuItem, bool enabled)
        {
            foreach (Control2 item in (menuItem as MenuItem).GetSubItems())
            {
                if (item.GetType() == typeof(DefaultRequest)) continue;
                item.IsEnabled = enabled;
            }
        }

        /// <summary>
        /// The first name picks one of seven root menus and any other name gives null. Each later
        /// name is looked up inside the previous result, and ?. carries a null through the
        /// remaining steps.
        /// </summary>
        private void FindMenuItem(out MenuItem menuItem, params string[] names)
        {
            var name = names[0];
            if (name == GetMessage(1022))
            {
                menuItem = FileMenu;
            }
            else if (name == GetMessage(1120))
            {
                menuItem = ModelMenu;
            }
            else if (name == GetMessage(1402))
            {
                menuItem = ViewMenu;
            }
            else if (name == GetMessage(64732))
            {
                menuItem = EditMenu;
            }
            else if (name == GetMessage(64744))
            {
                menuItem = HelpMenu;
            }
            else if (name == GetMessage(33078))
            {
                menuItem = ProjectMenu;
            }
            else if (name == GetMessage(1364))
            {
                menuItem = RecentFilesMenu;
            }
            else
            {
                menuItem = null;
            }

            for (var i = 1; i < names.Length; i++)
            {
                menuItem = (MenuItem)menuItem?.FindSubItemByName(names[i]);
            }
        }
    }
}
