/*
 * Keeps an ordered list of tab columns and pairs each one with a slicing session in the app
 * state's window dictionary. The dictionary key is the number at the end of the tab's name.
 * Opening, loading, closing and selecting tabs all go through this class, and every change is
 * published through SetAllTabs and the abstract UI hooks. New tabs pass through CreateTabItem and
 * RegisterTab, so a tab exists before its session is swapped or loaded. Scripts reach the embedded
 * CefSharp browsers as window.services calls, and only the icon-init call is queued while the
 * active browser is not ready. Cloud login, logout, token state and notification events are
 * handled here too, and UI work is marshalled through InvokeOnMainThread.
 */
namespace Tabs
{
    using Account.Sessions;
    using ApiModels;
    using App.Auth;
    using App.Browser;
    using App.Resin.Printing;
    using App.Slicing.Session;
    using App.State;
    using AuthModels;
    using CefSharp;
    using Cloud.Printers;
    using Cloud.Profiles;
    using Cloud.Services;
    using Cloud.Users;
    using BridgeEvents;
    using Licensing;
    using Files.Queue;
    using LoginTokens;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Options;
    using ModelSync;
    using Newtonsoft.Json;
    using NotificationViewModels;
    using Notifications;
    using NotificationContracts;
    using PrintProjects;
    using Printing.Models;
    using ProfileStorage;
    using Users;
    using Settings.Storage;
    using Sessions;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reactive.Subjects;
    using System.Threading.Tasks;
    using Tabs.Models;
    using UpdateChecks;
    using UpdateManifestLoading;
    using UserAccounts;
    using Labels;
    using WebServices;
    using Melvidor.Shared.Abstracts.Files;
    using Melvidor.Shared.Implementations.Models;
    using Melvidor.Threading.Enums;
    using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;
    using Melvidor.Notifications.Abstract;
    using Melvidor.Notifications.Enums;


    /// <summary>
    /// A subclass supplies the UI side: which tab is current, the browser behind each tab number,
    /// thread marshalling, and creation of the home, login and update tabs. Browser ids passed to
    /// GetBrowser are the same numbers GetTabIndex parses from tab names.
    /// </summary>
    public abstract class TabManagerBase
    {
        /// <summary>
        /// Separate from the current tab that the subclass tracks. Only SetActiveTab writes this
        /// field and only GetActiveTab reads it.
        /// </summary>
        private IGridColumn activeTab;

        /// <summary>
        /// Serialized with JsonConvert and sent as a string argument to
        /// HomeController.showMessageBox, so the lower-case field names become the JSON keys the
        /// page reads.
        /// </summary>
        protected class MessageBoxDetails
        {
            public string type;
            public string title;
            public string methods;
            public bool decay;
        }

        /// <summary>
        /// Sent when a load fails with NotSupportedException. softwareVersion carries that
        /// exception's message text as it is.
        /// </summary>
        public class FileFromNewerVersionPopupParams
        {
            public string softwareVersion;
            public bool closeTab;
        }

        /// <summary>
        /// Serialized once per project tab in SetUseCloud, so each tab's page learns the new cloud
        /// setting and whether to skip its do-not-show option.
        /// </summary>
        private class UseCloudChangedParams
        {
            public bool useCloud;
            public bool skipDoNotShow;
        }

        /// <summary>
        /// Raised from each subscribed session's StateChanged and from its model collection
        /// changes. RaiseStateChanged also hands the current delegate to the app state.
        /// </summary>
        public event EventHandler StateChanged;

        protected readonly IServiceProvider serviceProvider2;

        protected readonly IApplicationContext appState;

        protected readonly int tabLimit;

        /// <summary>
        /// Holds every tab, including the fixed home, login and update tabs. A tab's place in this
        /// list is not its key; its session is found by the number in its name.
        /// </summary>
        protected readonly List<IGridColumn> tabs;

        protected readonly IResinFileFormats fileExtensions;

        protected readonly IRecentFiles recentFiles;

        protected readonly IAccountService authService;

        protected readonly ICloudService cloudService;

        protected readonly INotificationService2 projectService;

        protected readonly INotificationService notificationService;

        protected readonly ISettingsStore settingsStore;

        /// <summary>
        /// Paths queued before the window exists. OpenStartupFiles reads them and then clears the
        /// list.
        /// </summary>
        protected readonly IFileQueue startupFiles;

        /// <summary>
        /// homeTab, loginTab and updateTab are set once in InitializeTabs and stay out of
        /// GetProjectTabs. startTab is made lazily by ShowStartTab and set back to null when
        /// CloseTabItem removes a tab whose header key is "homeTabLabel".
        /// </summary>
        protected IGridColumn homeTab;

        protected IGridColumn loginTab;

        protected IGridColumn updateTab;

        protected IGridColumn startTab;

        /// <summary>
        /// CloseTabById and ConfirmCloseTab append the Content of each tab they remove.
        /// CloseTabItem does not.
        /// </summary>
        protected List<object> closedTabContents;

        /// <summary>
        /// Starts at 1 and goes up in CreateTabItem before each CreateTabInternal call, so it is 2
        /// while the first tab is built.
        /// </summary>
        protected int tabCounter;

        protected readonly ISession tokenStore;

        protected readonly IOptions<AuthTokens> appOptions;

        protected readonly IUpdateChecker deviceService;

        /// <summary>
        /// Read from the "CurrentEnvironment" configuration key at construction.
        /// </summary>
        protected readonly string apiUrl;

        /// <summary>
        /// Read from "FreeApp:MaxTabs". GetValue&lt;int&gt; gives 0 when the key is missing, and
        /// then IsTabLimitReached never returns true and CloseTabById never removes anything.
        /// </summary>
        private readonly int maxFreeTabs;

        /// <summary>
        /// The three tab delegates are private and are reached only through the Add/Remove methods
        /// below. SubscribeSession wires them so that tabSaved follows a session's layers change,
        /// tabRenamed its progress change, and tabClosed its busy change.
        /// </summary>
        private EventHandler tabClosed;

        private EventHandler tabSaved;

        private EventHandler tabRenamed;

        /// <summary>
        /// Set to 0 at the start of CloseAllTabs, then increased by one for each cancelled session
        /// that it hands to SwitchToNextTab.
        /// </summary>
        private int openedCount;

        private int lastIndex;

        /// <summary>
        /// Null or empty means no cloud user. Login, Verify2faAsync and CheckCloudLoginAsync set
        /// it, and LogoutAsync clears it after using it for the auth logout.
        /// </summary>
        private string cloudToken;
        
        /// <summary>
        /// (service, function) pairs that TryRunScript could not run yet. Only the TabsSwitcher
        /// icon-init pair is ever added. FlushPendingScripts replays and empties the list.
        /// </summary>
        private List<Tuple<string, string>> pendingScripts;

        /// <summary>
        /// OpenCloudUrl raises this with the GoToCloudUrl method and the URL as its only parameter.
        /// </summary>
        private EventHandler<BridgeEventArgs> goToUrl;

        public abstract IGridColumn GetCurrentTab();

        public abstract void SetCurrentTab(IGridColumn tab);

        public abstract IGridColumn[] GetAllTabs();

        public abstract void SetAllTabs(IGridColumn[] tabItems);

        public abstract int GetActiveBrowserId();

        public abstract void SetActiveBrowserId(int browserId);

        public abstract IBrowserControl GetActiveBrowser();

        public abstract void RefreshTabLayout();

        protected abstract void OnCloudLoggedIn(string token);

        protected abstract void OnCloudEnabled(string token);

        protected abstract void OnCloudTokenCleared(string token);

        protected abstract void OnLoggedOut();

        public abstract void OpenLoginScreen();

        public abstract Task RefreshCloudStatusAsync();

        /// <summary>
        /// Priorities 2 and 3 are passed by the methods below. The one-argument overload is used
        /// where no priority is given.
        /// </summary>
        public abstract void InvokeOnMainThread(Action action);

        public abstract void RunInBackground(Action action);

        public abstract void InvokeOnMainThread(Action action, int priority);

        /// <summary>
        /// Takes a tab number, as returned by GetTabIndex, and may return null, which every caller
        /// checks before running a script.
        /// </summary>
        protected abstract IBrowserControl GetBrowser(int browserId);

        protected abstract List<IBrowserControl> GetAllBrowsers();

        protected abstract void PrepareTabUpdate();

        protected abstract void OnTabActivating(IGridColumn tab);

        protected abstract void OnTabSelected(IGridColumn tab);

        protected abstract void OnTabShown(IGridColumn tab);

        protected abstract void ShowEmptyState();

        protected abstract IGridColumn CreateHomeTab();

        protected abstract IGridColumn CreateLoginTab();

        protected abstract IGridColumn CreateUpdateTab();

        /// <summary>
        /// startFunction is either empty or JSON from a serialized StartFunction that names a
        /// refferTabController function and its arguments. The created tab must carry a name of the
        /// prefix plus a number so that RegisterTab can parse it.
        /// </summary>
        protected abstract IGridColumn CreateTabInternal(string label, string titleKey, BrowserKind kind, string startFunction = "");

        protected abstract void OnTabRemoved(IGridColumn tab);

        public IGridColumn GetActiveTab()
        {
            return activeTab;
        }

        public void SetActiveTab(IGridColumn tab)
        {
            activeTab = tab;
        }

        /// <summary>
        /// Returns true only while the tab count is below maxFreeTabs and the app state is not
        /// initialized. With maxFreeTabs 3 and the app not initialized, two tabs give true and
        /// three give false. The count includes the fixed tabs. The close methods return early on
        /// true, and after a removal a true result makes them add a fresh tab.
        /// </summary>
        protected bool IsTabLimitReached()
        {
            if (tabs.Count < maxFreeTabs)
            {
                return !appState.IsInitialized();
            }
            return false;
        }

        /// <summary>
        /// The result is compared with the DeviceId of the account returned during the remembered
        /// login in CheckCloudLoginAsync.
        /// </summary>
        private string GetLocalDeviceId()
        {
            return appState.GetLogDirectory();
        }

        protected TabManagerBase(IApplicationContext context, IServiceProvider serviceProvider)
        {
            tabLimit = 25;
            serviceProvider2 = serviceProvider;
            appState = context;
            tabs = new List<IGridColumn>();
            // Starting at 1 means the first CreateTabItem call raises it to 2.
            tabCounter = 1;
            closedTabContents = new List<object>();
            fileExtensions = serviceProvider.GetRequiredService<IResinFileFormats>();
            recentFiles = serviceProvider.GetRequiredService<IRecentFiles>();
            authService = serviceProvider.GetRequiredService<IAccountService>();
            projectService = serviceProvider.GetRequiredService<INotificationService2>();
            tokenStore = serviceProvider.GetRequiredService<ISession>();
            cloudService = serviceProvider.GetRequiredService<ICloudService>();
            appOptions = serviceProvider.GetRequiredService<IOptions<AuthTokens>>();
            notificationService = serviceProvider.GetRequiredService<INotificationService>();
            deviceService = serviceProvider.GetRequiredService<IUpdateChecker>();
            startupFiles = serviceProvider.GetRequiredService<IFileQueue>();
            settingsStore = serviceProvider.GetRequiredService<ISettingsStore>();
            IConfiguration requiredService = serviceProvider.GetRequiredService<IConfiguration>();
            apiUrl = requiredService.GetValue<string>("CurrentEnvironment");
            // The two configuration reads happen once. Later configuration changes do not reach
            // apiUrl or maxFreeTabs.
            maxFreeTabs = requiredService.GetValue<int>("FreeApp:MaxTabs");
            // Reruns the remembered-login check on each cloud session change. Any false result
            // calls LogoutAsync: RememberMe off, no stored user name, a failed profile call or a
            // device mismatch.
            cloudService.SessionChanged += async delegate
            {
                if (!(await CheckCloudLoginAsync()))
                {
                    LogoutAsync();
                }
            };
            // Any sync change while LoginState holds true logs the user out.
            cloudService.SyncChanged += delegate
            {
                if (authService.LoginState.Value)
                {
                    LogoutAsync();
                }
            };
            // All three notification handlers marshal changes to the Items list onto the main
            // thread, or only touch it from the event's own thread.
            notificationService.OnDeleteNotification += OnNotificationDeleted;
            notificationService.OnGoToUrl += OnNotificationGoToUrl;
            notificationService.OnAddNewNotification += OnNotificationAdded;
            // The list must exist before the background task below or any page can call
            // TryRunScript, because TryRunScript adds to it.
            SetPendingScripts(new List<Tuple<string, string>>());
            // The update manifest loads off the constructing thread. The final broadcast is
            // marshalled to the main thread by CallServiceOnAllBrowsers itself.
            Task.Run(async delegate
            {
                UpdateLoader updateLoader = await UpdateLoader.CreateAsync(serviceProvider);
                appState.SetActivePrinter(updateLoader.Manifest);
                deviceService.CheckNow();
                CallServiceOnAllBrowsers("UpdatesController", "refreshUpdates");
            });
        }

        /// <summary>
        /// Each Add/Remove pair combines or removes a delegate. Removing a handler that was never
        /// added leaves the delegate as it was.
        /// </summary>
        public void AddTabClosedHandler(EventHandler handler)
        {
            tabClosed += handler;
        }

        public void RemoveTabClosedHandler(EventHandler handler)
        {
            tabClosed -= handler;
        }

        public void AddTabSavedHandler(EventHandler handler)
        {
            tabSaved += handler;
        }

        public void RemoveTabSavedHandler(EventHandler handler)
        {
            tabSaved -= handler;
        }

        public void AddTabRenamedHandler(EventHandler handler)
        {
            tabRenamed += handler;
        }

        public void RemoveTabRenamedHandler(EventHandler handler)
        {
            tabRenamed -= handler;
        }

        public void AddGoToUrlHandler(EventHandler<BridgeEventArgs> handler)
        {
            goToUrl += handler;
        }

        public void RemoveGoToUrlHandler(EventHandler<BridgeEventArgs> handler)
        {
            goToUrl -= handler;
        }

        /// <summary>
        /// The launch step holds the number of the tab shown before activation. It is read first,
        /// then overwritten with the current tab's number, so the old browser gets isActiveTab
        /// false and the new one gets true. If the same tab is reactivated, both numbers match and
        /// that browser gets false and then true. The three hooks run in a fixed order before any
        /// script.
        /// </summary>
        protected virtual void OnWindowActivated(object sender, EventArgs e)
        {
            IGridColumn tabItem = GetCurrentTab();
            if (tabItem == null)
            {
                return;
            }
            int previousBrowserId = appState.GetLaunchStep();
            appState.SetLaunchStep(GetTabIndex(tabItem));
            OnTabActivating(tabItem);
            OnTabSelected(tabItem);
            OnTabShown(tabItem);
            IBrowserControl previousBrowser = GetBrowser(previousBrowserId);
            if (previousBrowser != null && previousBrowser.IsBrowserInitialized && previousBrowser.CanExecuteJavascriptInMainFrame)
            {
                previousBrowser.Focus();
                // CefSharp's ExecuteScriptAsync(method, args) builds a call
                // isActiveTab("isActiveTab", false) from these arguments.
                previousBrowser.ExecuteScriptAsync("isActiveTab", new object[2] { "isActiveTab", false });
            }
            IBrowserControl currentBrowser = GetBrowser(appState.GetLaunchStep());
            if (currentBrowser != null && currentBrowser.IsBrowserInitialized && currentBrowser.CanExecuteJavascriptInMainFrame)
            {
                currentBrowser.Focus();
                currentBrowser.ExecuteScriptAsync("isActiveTab", new object[2] { "isActiveTab", true });
            }
            tabItem.Focus();
        }

        protected void OnTabStateChanged(object sender, EventArgs e)
        {
            // Forwards a session's state change with the original sender and arguments.
            StateChanged?.Invoke(sender, e);
        }

        protected void OnTabClosed(object sender, EventArgs e)
        {
            tabClosed?.Invoke(sender, e);
        }

        protected void OnTabSaved(object sender, EventArgs e)
        {
            tabSaved?.Invoke(sender, e);
        }

        protected void OnTabRenamed(object sender, EventArgs e)
        {
            tabRenamed?.Invoke(sender, e);
        }

        /// <summary>
        /// Reports with null arguments. CloseAllTabs sets debug mode to its shuttingDown flag, so
        /// model removals during a shutdown close raise nothing. A TaskCanceledException from a
        /// handler is swallowed.
        /// </summary>
        protected void OnTabsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (StateChanged != null && !appState.IsDebugModeEnabled())
                {
                    StateChanged(sender, null);
                }
            }
            catch (TaskCanceledException)
            {
            }
        }

        /// <summary>
        /// Inserting at index 0 keeps the newest notification first. The list changes on the main
        /// thread, while the new-notification flag is pushed from a background action.
        /// </summary>
        private void OnNotificationAdded(object sender, NotificationItem notification)
        {
            InvokeOnMainThread(delegate
            {
                notificationService.Items.Insert(0, notification);
            });
            RunInBackground(delegate
            {
                notificationService.IsNewNotification.OnNext(true);
            });
        }

        /// <summary>
        /// Each case reads the first bridge parameter. For FocusTabById it is unboxed with (int),
        /// so the value must be a boxed int, not a long or a string.
        /// </summary>
        private void OnNotificationGoToUrl(object sender, BridgeEventArgs e)
        {
            switch (e.GetMethod())
            {
                case MethodsFromTabsController.OpenUrlInExternalBrowser:
                    OpenUrlInBrowser(e.GetParameters()[0].ToString());
                    break;
                case MethodsFromTabsController.OpenUrlInCloudTab:
                    OpenCloudUrl(e.GetParameters()[0].ToString());
                    break;
                case MethodsFromTabsController.FocusTabById:
                    FocusTabById((int)e.GetParameters()[0]);
                    break;
                case MethodsFromTabsController.AddSolviTecFolderItem:
                    AddSolviTecTab();
                    break;
                // OpenUpdateInfoPopup and StartUpdateBeta differ only in the TabsSwitcher index, 0
                // or 1. Both first queue a move off the update and home tabs, then raise the app's
                // loaded handler.
                case MethodsFromTabsController.OpenUpdateInfoPopup:
                    SelectUpdateTab();
                    SelectHomeTab();
                    TryRunActiveScript("TabsSwitcher", "switchTab", 0);
                    appState.GetLoadedHandler()(this, EventArgs.Empty);
                    break;
                case MethodsFromTabsController.StartUpdateBeta:
                    SelectUpdateTab();
                    SelectHomeTab();
                    TryRunActiveScript("TabsSwitcher", "switchTab", 1);
                    appState.GetLoadedHandler()(this, EventArgs.Empty);
                    break;
                // GoToCloudUrl is the method OpenCloudUrl sends out through goToUrl handlers, so
                // nothing is done when it comes back here.
                case MethodsFromTabsController.GoToCloudUrl:
                    break;
            }
        }

        /// <summary>
        /// An unknown id does nothing. Local notifications are only taken off the list, while the
        /// others are also dismissed through the project service. That task is not awaited, so this
        /// returns before the dismissal ends.
        /// </summary>
        private void OnNotificationDeleted(object sender, int id)
        {
            NotificationItem notification = notificationService.Items.FirstOrDefault((NotificationItem n) => n.Id == id);
            if (notification != null)
            {
                notificationService.Items.Remove(notification);
                if (!notification.IsLocal())
                {
                    projectService.Dismiss(notification.Id).ConfigureAwait(false);
                }
            }
        }

        public int GetOpenedCount()
        {
            return openedCount;
        }

        protected void SetOpenedCount(int count)
        {
            openedCount = count;
        }

        public int GetLastIndex()
        {
            return lastIndex;
        }

        public void SetLastIndex(int index)
        {
            lastIndex = index;
        }

        /// <summary>
        /// OpenStartupFiles clears the list returned here after reading it, so CreateDefaultTab
        /// sees it empty afterwards.
        /// </summary>
        public List<string> GetFilesToOpen()
        {
            return startupFiles.FilesToOpen;
        }

        /// <summary>
        /// ToArray takes a copy, so the array given to SetAllTabs does not change when tabs changes
        /// later.
        /// </summary>
        protected IGridColumn[] GetTabsArray()
        {
            return tabs.ToArray();
        }

        public bool IsCloudEnabled()
        {
            return appState.GetUserSettings().UseCloud;
        }

        public string GetCloudToken()
        {
            return cloudToken;
        }

        protected void SetCloudToken(string token)
        {
            cloudToken = token;
        }

        /// <summary>
        /// An empty string counts as no token, the same as null.
        /// </summary>
        public bool HasCloudToken()
        {
            return !string.IsNullOrEmpty(GetCloudToken());
        }

        public List<Tuple<string, string>> GetPendingScripts()
        {
            return pendingScripts;
        }

        private void SetPendingScripts(List<Tuple<string, string>> scripts)
        {
            pendingScripts = scripts;
        }

        /// <summary>
        /// Tries up to three times, and setting i to 3 ends the loop after the first success. An
        /// index of -1 targets the active browser, and each failed attempt there queues another
        /// copy of the icon-init pair, so a browser that is never ready leaves three copies. Any
        /// other index targets that tab's browser and queues nothing.
        /// </summary>
        public void UpdateIcons(int index)
        {
            for (int i = 0; i < 3; i++)
            {
                if (index == -1
                    ? TryRunScript($"TabsSwitcher", "initializeTabControllerIconsForLanguage")
                    : TryRunScriptOnBrowser(index, $"TabsSwitcher", "initializeTabControllerIconsForLanguage"))
                {
                    i = 3;
                }
            }
        }

        /// <summary>
        /// Looks up the current tab again by name in the subclass's published tabs, and
        /// SingleOrDefault throws if two tabs share that name. The fixed home and update tabs and a
        /// true IsTabLimitReached stop it. A busy session gets the save popup, a cancelled one gets
        /// the close-confirm popup with the confirm flag, and any other is closed at once.
        /// </summary>
        public void SwitchToNextTab(bool confirm = false)
        {
            PrepareTabUpdate();
            IGridColumn currentTab = GetCurrentTab();
            string tabName = currentTab.Name;
            IGridColumn displayedTab = GetAllTabs()?.SingleOrDefault((IGridColumn i) => i.Name.Equals(tabName));
            if (displayedTab == null || displayedTab == homeTab || displayedTab == updateTab || IsTabLimitReached())
            {
                return;
            }
            // The indexer needs a session under the tab's number. RegisterTab adds one for every
            // tab built through CreateTabItem.
            ISlicingSession session = appState.GetWindowsById()[GetTabIndex(displayedTab)];
            if (session.IsBusy())
            {
                SetCurrentTab(displayedTab);
                TryRunActiveScript("refferTabController", "showSaveProjectPopup", true);
            }
            else if (session.GetIsCancelled())
            {
                SetCurrentTab(displayedTab);
                TryRunActiveScript("refferTabController", "showConfirmClosePopup", confirm);
            }
            else
            {
                CloseTabItem(displayedTab);
                appState.FreeMemory();
                OnTabsUpdated();
            }
        }

        public void FocusActiveBrowser()
        {
            GetActiveBrowser()?.Focus();
        }

        /// <summary>
        /// Compares the parsed number of every tab, so each tab name must carry a numeric suffix or
        /// GetTabIndex throws.
        /// </summary>
        public void FocusTabById(int tabId)
        {
            GetAllTabs().FirstOrDefault((IGridColumn p) => GetTabIndex(p) == tabId)?.Focus();
        }

        /// <summary>
        /// Readiness means a browser exists, is initialized and can run JavaScript in its main
        /// frame. The function is called with no arguments. Only the icon-init pair is kept for
        /// later; any other call made while the browser is not ready is dropped and reported as
        /// false.
        /// </summary>
        public bool TryRunScript(string serviceName, string functionName)
        {
            if (GetActiveBrowser() == null || !GetActiveBrowser().IsBrowserInitialized || !GetActiveBrowser().CanExecuteJavascriptInMainFrame)
            {
                if (serviceName == "TabsSwitcher" && functionName == "initializeTabControllerIconsForLanguage")
                {
                    GetPendingScripts().Add(new Tuple<string, string>(serviceName, functionName));
                }
                return false;
            }
            GetActiveBrowser().ExecuteScriptAsync("window.services." + serviceName + "." + functionName, Array.Empty<object>());
            return true;
        }

        /// <summary>
        /// Same readiness test on one tab's browser, but nothing is queued when it fails.
        /// </summary>
        public bool TryRunScriptOnBrowser(int browserId, string serviceName, string functionName, params object[] args)
        {
            IBrowserControl browser = GetBrowser(browserId);
            if (browser == null || !browser.IsBrowserInitialized || !browser.CanExecuteJavascriptInMainFrame)
            {
                return false;
            }
            browser.ExecuteScriptAsync("window.services." + serviceName + "." + functionName, args);
            return true;
        }

        public bool TryRunActiveScript(string serviceName, string functionName, params object[] args)
        {
            if (GetActiveBrowser() == null || !GetActiveBrowser().IsBrowserInitialized || !GetActiveBrowser().CanExecuteJavascriptInMainFrame)
            {
                return false;
            }
            GetActiveBrowser().ExecuteScriptAsync("window.services." + serviceName + "." + functionName, args);
            return true;
        }

        /// <summary>
        /// Returns a Task that holds null when the browser is not ready, so awaiting it goes on.
        /// </summary>
        public Task<object> EvaluateActiveScript(string serviceName, string functionName, params object[] args)
        {
            // Unlike the Try methods, the caller gets the browser's evaluation task, so an
            // awaiting caller such as ConfirmCloseTab waits for the script to finish.
            if (GetActiveBrowser() == null || !GetActiveBrowser().IsBrowserInitialized || !GetActiveBrowser().CanExecuteJavascriptInMainFrame)
            {
                return Task.FromResult<object>(null);
            }
            return GetActiveBrowser().EvaluateScriptAsync("window.services." + serviceName + "." + functionName, args);
        }

        /// <summary>
        /// The whole loop runs on the main thread because it is also called from the constructor's
        /// background task. Browsers that are not ready are skipped and nothing is queued for them.
        /// </summary>
        public void CallServiceOnAllBrowsers(string serviceName, string functionName)
        {
            InvokeOnMainThread(delegate
            {
                foreach (IBrowserControl item in GetAllBrowsers())
                {
                    if (item != null && item.IsBrowserInitialized && item.CanExecuteJavascriptInMainFrame)
                    {
                        item.ExecuteScriptAsync("window.services." + serviceName + "." + functionName, Array.Empty<object>());
                    }
                }
            });
        }

        /// <summary>
        /// Only an empty string shows the no-folder message, and a null path takes the loading
        /// branch. The path is used in the current tab when that window still has the project name
        /// "Projects", has no project state, and the current tab is none of the four fixed tabs.
        /// Otherwise a new project tab is opened.
        /// </summary>
        public void OpenProject(string path)
        {
            if (path == string.Empty)
            {
                TryRunActiveScript("HomeController", "showMessageBox", "OpenFolder", JsonConvert.SerializeObject(new MessageBoxDetails
                {
                    type = "info",
                    title = appState.Translate("explorerNoFolderSelected"),
                    methods = "select_folder",
                    decay = false
                }));
            }
            else
            {
                InvokeOnMainThread(delegate
                {
                    ISlicingSession currentWindow;
                    if (appState.GetCurrentWindow().GetProjectName() == "Projects" && string.IsNullOrEmpty(appState.GetCurrentWindow().CurrentProjectState) && !object.Equals(GetCurrentTab(), homeTab) && !object.Equals(GetCurrentTab(), loginTab) && !object.Equals(GetCurrentTab(), startTab) && !object.Equals(GetCurrentTab(), updateTab))
                    {
                        currentWindow = appState.GetCurrentWindow();
                        // TryLoadProject has already shown its own error or refreshed icons, so a
                        // failure simply leaves the tab as it was.
                        if (!TryLoadProject(currentWindow, path))
                        {
                            return;
                        }
                        // Marking the state makes the reuse test above fail next time, so a second
                        // open in this tab creates a new tab.
                        appState.GetCurrentWindow().CurrentProjectState = "file_loaded";
                        TryRunActiveScript("refferTabController", "setPrintingTab", appState.GetErrorText(LabelKey.Melvidor), currentWindow.Printer.Id);
                        recentFiles.AddFileToList(path, "");
                        currentWindow.SetSettingsFilePath(path);
                        // The tab title becomes the file name alone, for example "b.proj" from
                        // "C:\\a\\b.proj".
                        SetTabTitle(GetCurrentTab(), Path.GetFileName(path));
                    }
                    else
                    {
                        // LoadProjectTab returns null when loading fails. The tabs are still
                        // republished, but the selection does not move.
                        IGridColumn tabItem = LoadProjectTab(path);
                        SetAllTabs(GetTabsArray());
                        if (tabItem != null)
                        {
                            SetCurrentTab(tabItem);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// A null path is ignored. LoadFileTab does no load of its own here, so any non-null path
        /// yields a tab.
        /// </summary>
        public void OpenFileByPath(string path)
        {
            if (path != null)
            {
                InvokeOnMainThread(delegate
                {
                    IGridColumn tabItem = LoadFileTab(path);
                    SetAllTabs(GetTabsArray());
                    if (tabItem != null)
                    {
                        SetCurrentTab(tabItem);
                    }
                });
            }
        }

        public void RenameTab(int tabStateIndex, string text)
        {
            InvokeOnMainThread(delegate
            {
                // The tab is found by the prefix plus the number. If none matches, the current tab
                // is renamed.
                IGridColumn tabItem = tabs.FirstOrDefault((IGridColumn x) => x.Name == "SOLVITEC" + tabStateIndex.ToString());
                SetTabTitle(tabItem ?? GetCurrentTab(), text);
            }, 2);
        }

        public void GoToHomeTab()
        {
            if (homeTab != null)
            {
                InvokeOnMainThread(delegate
                {
                    SetCurrentTab(homeTab);
                    GetCurrentTab().Focus();
                }, 2);
            }
        }

        /// <summary>
        /// First throws when no project tab is left, so callers need at least one tab outside the
        /// fixed ones.
        /// </summary>
        private void SelectFirstProjectTab()
        {
            SetCurrentTab(GetProjectTabs().First());
            GetCurrentTab().Focus();
        }

        /// <summary>
        /// The test runs inside the queued action, so it sees the selection at the time it runs,
        /// not at the time of the call.
        /// </summary>
        private void LeaveTabIfCurrent(IGridColumn tab)
        {
            InvokeOnMainThread(delegate
            {
                if (GetCurrentTab() == tab)
                {
                    SelectFirstProjectTab();
                }
            }, 2);
        }

        public void SelectUpdateTab()
        {
            LeaveTabIfCurrent(updateTab);
        }

        public void SelectHomeTab()
        {
            LeaveTabIfCurrent(homeTab);
        }

        /// <summary>
        /// Debug mode takes the shuttingDown flag, which silences OnTabsCollectionChanged and
        /// decides the empty state at the end. The project tabs are copied to a list in reverse
        /// order, so tabs removed during the loop do not disturb the enumeration and the newest tab
        /// is handled first.
        /// </summary>
        public void CloseAllTabs(bool shuttingDown, bool confirm = false)
        {
            PrepareTabUpdate();
            appState.SetDebugMode(shuttingDown);
            List<IGridColumn> list = GetProjectTabs().Reverse().ToList();
            int closedCount = 0;
            SetOpenedCount(0);
            SetLastIndex(0);
            foreach (IGridColumn item in list)
            {
                ISlicingSession session = appState.GetWindowsById()[GetTabIndex(item)];
                // Busy and cancelled tabs are selected and passed to SwitchToNextTab, which shows
                // a popup instead of closing them. They are not counted as closed.
                if (session.IsBusy())
                {
                    SetCurrentTab(item);
                    SwitchToNextTab(confirm);
                    continue;
                }
                if (session.GetIsCancelled())
                {
                    // Marking a cancelled session connected lets RequestCloseUnsavedTab select it
                    // later. openedCount counts these tabs.
                    session.SetIsConnected(true);
                    SetCurrentTab(item);
                    SwitchToNextTab(confirm);
                    int count = GetOpenedCount();
                    SetOpenedCount(count + 1);
                    continue;
                }
                CloseTabItem(item);
                closedCount++;
            }
            // Example: three project tabs, one of them cancelled, with shuttingDown true.
            // closedCount ends at 2, which is not 3, so FreeMemory runs instead of ShowEmptyState.
            if (closedCount == list.Count && appState.IsDebugModeEnabled())
            {
                ShowEmptyState();
            }
            else
            {
                appState.FreeMemory();
            }
        }

        public void SetTabEdited(int tabStateIndex, bool edited)
        {
            InvokeOnMainThread(delegate
            {
                // Unlike RenameTab, an unknown number does nothing here and the current tab is
                // left untouched.
                IGridColumn tabItem = tabs.FirstOrDefault((IGridColumn i) => i.Name == "SOLVITEC" + tabStateIndex.ToString());
                if (tabItem != null)
                {
                    SetTabTitleEdited(edited, tabItem);
                }
            }, 3);
        }

        public void RequestCloseUnsavedTab()
        {
            InvokeOnMainThread(delegate
            {
                // Picks the first project tab whose session is flagged connected, as CloseAllTabs
                // flags cancelled sessions. If none is flagged, the selection stays.
                IGridColumn tabItem = GetProjectTabs().FirstOrDefault((IGridColumn p) => appState.GetWindowsById()[GetTabIndex(p)].GetIsConnected());
                if (tabItem != null)
                {
                    SetCurrentTab(tabItem);
                }
            }, 3);
        }

        public bool AreAllTabsSaved()
        {
            // All returns true on an empty dictionary, so having no sessions counts as all saved.
            return appState.GetWindowsById().All((KeyValuePair<int, ISlicingSession> x) => !x.Value.GetIsCancelled());
        }

        public bool HasUnsavedTabs()
        {
            // Sessions with the project name "None" are not counted even when busy. Any returns
            // false on an empty dictionary.
            return appState.GetWindowsById().Any((KeyValuePair<int, ISlicingSession> x) => x.Value.IsBusy() && x.Value.GetProjectName() != "None");
        }

        public void RaiseStateChanged()
        {
            // Passes the delegate as it is now. Handlers added to StateChanged later are not in
            // that delegate instance.
            appState.AddConnectionChanged(StateChanged);
        }

        /// <summary>
        /// A null tab, the update tab and a true IsTabLimitReached stop it. The home and login tabs
        /// are not excluded here, unlike ConfirmCloseTab. The cancelled branch calls the confirm
        /// popup with no arguments, whereas SwitchToNextTab passes its confirm flag.
        /// </summary>
        public void CloseTab(IGridColumn tab)
        {
            if (tab == null || tab.Equals(updateTab) || IsTabLimitReached())
            {
                return;
            }
            ISlicingSession session = appState.GetWindowsById()[GetTabIndex(tab)];
            if (session.IsBusy())
            {
                SetCurrentTab(tab);
                TryRunActiveScript("refferTabController", "showSaveProjectPopup", true);
            }
            else if (session.GetIsCancelled())
            {
                SetCurrentTab(tab);
                TryRunScript("refferTabController", "showConfirmClosePopup");
            }
            else
            {
                CloseTabItem(tab);
                appState.FreeMemory();
                OnTabsUpdated();
            }
        }

        public void CloseTabById(int tabId)
        {
            InvokeOnMainThread(delegate
            {
                if (appState.GetWindowsById().ContainsKey(tabId))
                {
                    ISlicingSession session = appState.GetWindowsById()[tabId];
                    // First throws if no tab name contains the id. Contains also matches longer
                    // ids, so id 1 can match "SOLVITEC12" when that tab comes first.
                    IGridColumn tabItem = tabs.First((IGridColumn x) => x.Name.Contains(tabId.ToString()));
                    // Removal happens only when the tab count, including the fixed tabs, is at
                    // least maxFreeTabs. With maxFreeTabs 3 and two tabs, the call does nothing.
                    if (tabItem != null && !object.Equals(tabItem, homeTab) && !object.Equals(tabItem, updateTab) && tabs.Count >= maxFreeTabs)
                    {
                        appState.GetWindowsById().Remove(GetTabIndex(tabItem));
                        // The removed tab's Content is kept in closedTabContents, and OnTabRemoved
                        // and RefreshTabLayout are not called on this path.
                        closedTabContents.Add(tabItem.Content);
                        tabs.Remove(tabItem);
                        SetAllTabs(GetTabsArray());
                        if (IsTabLimitReached())
                        {
                            AddNewTab();
                        }
                        // The new selection is the first project tab with a connected session,
                        // else the first project tab, else the login tab.
                        tabItem = GetProjectTabs().FirstOrDefault((IGridColumn i) => appState.GetWindowsById()[GetTabIndex(i)].GetIsConnected()) ?? GetProjectTabs().FirstOrDefault() ?? loginTab;
                        // An initialized app turns a fallback to the login tab into no selection.
                        // An uninitialized app selects the login tab.
                        SetCurrentTab((!appState.IsInitialized()) ? tabItem : (tabItem == loginTab) ? null : tabItem);
                        appState.FreeMemory();
                        // The session is disposed only after the tab and its dictionary entry are
                        // gone and the selection has moved.
                        session.Dispose();
                        OnTabsUpdated();
                    }
                }
            }, 3);
            // Runs from the caller's thread right after the close is queued at priority 3, without
            // waiting for it.
            RunInBackground(PrepareTabUpdate);
        }

        /// <summary>
        /// Acts on whatever tab is current when the queued action runs. The fixed tabs and a true
        /// IsTabLimitReached stop it.
        /// </summary>
        public void ConfirmCloseTab(bool save)
        {
            InvokeOnMainThread(async delegate
            {
                IGridColumn tabItem = GetCurrentTab();
                if (tabItem == null || object.Equals(tabItem, homeTab) || object.Equals(tabItem, loginTab) || object.Equals(tabItem, updateTab) || IsTabLimitReached())
                {
                    return;
                }
                ISlicingSession session = appState.GetWindowsById()[GetTabIndex(tabItem)];
                if (session.IsBusy())
                {
                    // A busy session is reset and the save popup is hidden (argument false) before
                    // SwitchToNextTab checks the session again and decides what to do with the
                    // tab.
                    session.ResetSession();
                    await EvaluateActiveScript("refferTabController", "showSaveProjectPopup", false);
                    SwitchToNextTab();
                    return;
                }
                // With save true, a cancelled session is closed at once instead of asking again.
                if (!save && session.GetIsCancelled())
                {
                    SetCurrentTab(tabItem);
                    TryRunScript("refferTabController", "showConfirmClosePopup");
                    return;
                }
                // Same removal sequence as CloseTabById, but with no tab-count check.
                appState.GetWindowsById().Remove(GetTabIndex(tabItem));
                closedTabContents.Add(tabItem.Content);
                tabs.Remove(tabItem);
                SetAllTabs(GetTabsArray());
                if (IsTabLimitReached())
                {
                    AddNewTab();
                }
                tabItem = GetProjectTabs().FirstOrDefault((IGridColumn i) => appState.GetWindowsById()[GetTabIndex(i)].GetIsConnected()) ?? GetProjectTabs().FirstOrDefault() ?? loginTab;
                SetCurrentTab((!appState.IsInitialized()) ? tabItem : (tabItem == loginTab) ? null : tabItem);
                appState.FreeMemory();
                session.Dispose();
                OnTabsUpdated();
            }, 3);
            // PrepareTabUpdate is skipped only when save is true and debug mode is on.
            if (!save || !appState.IsDebugModeEnabled())
            {
                RunInBackground(PrepareTabUpdate);
            }
        }

        /// <summary>
        /// CreateTabFromSource already registers the tab and its session, so this only republishes
        /// the list and selects the new tab.
        /// </summary>
        public virtual void AddNewTab(bool forceSelected = false, LabelKey labelKey = LabelKey.None)
        {
            IGridColumn tabItem = CreateTabFromSource(forceSelected, labelKey);
            SetAllTabs(GetTabsArray());
            SetCurrentTab(tabItem);
        }

        /// <summary>
        /// Same publish and select steps as AddNewTab, with a different start function, and it also
        /// calls OnTabsUpdated.
        /// </summary>
        public void AddSolviTecTab()
        {
            IGridColumn tabItem = CreateSolviTecTab();
            SetAllTabs(GetTabsArray());
            SetCurrentTab(tabItem);
            OnTabsUpdated();
        }

        /// <summary>
        /// The start tab is built once and reused. CloseTabItem sets it back to null because
        /// CreateStartTab gives it the header key "homeTabLabel".
        /// </summary>
        public virtual void ShowStartTab()
        {
            if (startTab == null)
            {
                startTab = CreateStartTab();
                SetAllTabs(GetTabsArray());
            }
            SetCurrentTab(startTab);
        }

        /// <summary>
        /// Lazy: the filter runs again on each enumeration. Callers that remove tabs while looping
        /// must copy it first, as CloseAllTabs does. The start tab is included, and tabs with a
        /// null Header are left out.
        /// </summary>
        private IEnumerable<IGridColumn> GetProjectTabs()
        {
            return tabs.Where((IGridColumn tab) => !object.Equals(tab, homeTab) && !object.Equals(tab, loginTab) && !object.Equals(tab, updateTab) && tab.Header != null);
        }

        /// <summary>
        /// Blocks the calling thread until a fixed HTTP endpoint answers. Any exception, such as a
        /// timeout, DNS failure or HTTP error status, gives false, and the response stream is
        /// opened only to be disposed.
        /// </summary>
        public bool IsInternetAvailable()
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    using (webClient.OpenRead("http://connect.printcloud.example/"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The selection and focus run together in one priority-2 action, so Focus acts on the tab
        /// just selected.
        /// </summary>
        public void SelectLoginTab()
        {
            InvokeOnMainThread(delegate
            {
                SetCurrentTab(loginTab);
                GetCurrentTab().Focus();
            }, 2);
        }

        public void ShowUpdatesTab()
        {
            InvokeOnMainThread(delegate
            {
                SetCurrentTab(updateTab);
                GetCurrentTab().Focus();
            }, 2);
        }

        public void ResetTabs()
        {
            // PrepareTabUpdate is queued on the main thread. In CloseTabById and ConfirmCloseTab
            // it goes through RunInBackground instead.
            InvokeOnMainThread(PrepareTabUpdate);
        }

        /// <summary>
        /// Extensions are compared case-insensitively with the leading dot that Path.GetExtension
        /// keeps, so "x.ABC" is tested as ".ABC". The secondary test is a separate if, so an
        /// extension listed as both primary and secondary creates two tabs and the later one is
        /// selected. An unknown extension creates no tab, keeps the current selection and still
        /// republishes.
        /// </summary>
        public void LoadFile(string path)
        {
            IGridColumn tabItem = null;
            if (fileExtensions.PrimaryFormatNames().Contains(Path.GetExtension(path), StringComparer.InvariantCultureIgnoreCase))
            {
                string label = appState.GetErrorText(LabelKey.Melvidor);
                string text = "107.1728347883922";
                // The start function carries the path as a one-element string array, matching the
                // array of paths that OpenStartupFiles passes to the same function.
                tabItem = CreateTabItem(label, text, BrowserKind.Default, JsonConvert.SerializeObject(new StartFunction
                {
                    ServiceName = "refferTabController",
                    ServiceFunction = "loadSupportedFile",
                    Args = new object[1] { new string[1] { path } }
                }));
            }
            if (fileExtensions.SecondaryFormatNames().Contains(Path.GetExtension(path), StringComparer.InvariantCultureIgnoreCase))
            {
                tabItem = LoadProjectTab(path);
            }
            else if (fileExtensions.AdditionalFormatNames().Contains(Path.GetExtension(path), StringComparer.InvariantCultureIgnoreCase))
            {
                tabItem = LoadFileTab(path);
            }
            SetAllTabs(GetTabsArray());
            SetCurrentTab(tabItem ?? GetCurrentTab());
            OnTabsUpdated();
        }

        /// <summary>
        /// Always creates one new tab. Its start function receives the file paths as an array and
        /// the printer id as its second argument.
        /// </summary>
        public void LoadModelsOnPrinter(List<string> files, string printerId)
        {
            string label = appState.GetErrorText(LabelKey.Melvidor);
            string text = "107.1728347883922";
            IGridColumn tabItem = CreateTabItem(label, text, BrowserKind.Default, JsonConvert.SerializeObject(new StartFunction
            {
                ServiceName = "refferTabController",
                ServiceFunction = "loadModelsOnPrinter",
                Args = new object[2]
                {
                    files.ToArray(),
                    printerId
                }
            }));
            SetAllTabs(GetTabsArray());
            SetCurrentTab(tabItem ?? GetCurrentTab());
            OnTabsUpdated();
        }

        /// <summary>
        /// Queued startup files take precedence. If they produce no tab, because none had a known
        /// extension or the last project failed to load, a default tab is made instead. allPrinters
        /// only changes the label key.
        /// </summary>
        protected IGridColumn CreateDefaultTab(bool allPrinters = false)
        {
            LabelKey labelKey = (allPrinters ? LabelKey.All : LabelKey.None);
            IGridColumn tabItem;
            if (GetFilesToOpen().Any())
            {
                tabItem = OpenStartupFiles();
                if (tabItem == null)
                {
                    return CreateTabFromSource(false, labelKey);
                }
            }
            else
            {
                tabItem = CreateTabFromSource(false, labelKey);
            }
            return tabItem;
        }

        /// <summary>
        /// Each file goes into at most one list, tried in the order primary, secondary, additional,
        /// and files with unknown extensions are dropped. The queue is cleared before any tab
        /// opens.
        /// </summary>
        private IGridColumn OpenStartupFiles()
        {
            IGridColumn tabItem = null;
            List<string> modelFiles = new List<string>();
            List<string> projectFiles = new List<string>();
            List<string> printFiles = new List<string>();
            foreach (string file in GetFilesToOpen())
            {
                if (fileExtensions.PrimaryFormatNames().Contains(Path.GetExtension(file), StringComparer.InvariantCultureIgnoreCase))
                {
                    modelFiles.Add(file);
                }
                else if (fileExtensions.SecondaryFormatNames().Contains(Path.GetExtension(file), StringComparer.InvariantCultureIgnoreCase))
                {
                    projectFiles.Add(file);
                }
                else if (fileExtensions.AdditionalFormatNames().Contains(Path.GetExtension(file), StringComparer.InvariantCultureIgnoreCase))
                {
                    printFiles.Add(file);
                }
            }
            GetFilesToOpen().Clear();
            // All model files share one tab, while each project and each print file gets its own
            // tab.
            if (modelFiles.Any())
            {
                string label = appState.GetErrorText(LabelKey.Melvidor);
                string text = "107.1728347883922";
                tabItem = CreateTabItem(label, text, BrowserKind.Default, JsonConvert.SerializeObject(new StartFunction
                {
                    ServiceName = "refferTabController",
                    ServiceFunction = "loadSupportedFile",
                    Args = new object[1] { modelFiles.ToArray() }
                }));
            }
            foreach (string projectFile in projectFiles)
            {
                tabItem = LoadProjectTab(projectFile);
            }
            foreach (string printFile in printFiles)
            {
                tabItem = LoadFileTab(printFile);
            }
            // The result is whatever the last call returned. With two project files and no print
            // files, a failed second load returns null even though the first tab opened, so
            // CreateDefaultTab adds a default tab as well.
            return tabItem;
        }

        protected virtual IGridColumn CreateTabFromSource(bool forceSelected, LabelKey labelKey)
        {
            // The non-short-circuit | still gives a plain OR. With no default printer, or when
            // forced, the tab gets the caller's label and no start function. Otherwise the page is
            // asked for the default printer.
            if (appState.AppSettings.DefaultPrinter == (int)Melvidor.Printers.Enums.PrinterModel.None | forceSelected)
            {
                return CreateTabItem(appState.GetErrorText(labelKey), "107.1728347883922", BrowserKind.Default);
            }
            return CreateTabItem(appState.GetErrorText(LabelKey.Melvidor), "107.1728347883922", BrowserKind.Default, JsonConvert.SerializeObject(new StartFunction
            {
                ServiceName = "refferTabController",
                ServiceFunction = "getDefaultPrinter"
            }));
        }

        private IGridColumn CreateSolviTecTab()
        {
            // The title key depends on whether the database is accessible. Both keys are passed on
            // unchanged.
            return CreateTabItem(appState.GetErrorText(LabelKey.Melvidor), appState.IsDatabaseAccessible() ? "108.9368340609322" : "107.1728347883922", BrowserKind.Default, JsonConvert.SerializeObject(new StartFunction
            {
                ServiceName = "refferTabController",
                ServiceFunction = "createArtScopeTab"
            }));
        }

        protected IGridColumn CreateStartTab()
        {
            // The header key "homeTabLabel" is what CloseTabItem checks to reset startTab.
            // OnTabsUpdated runs before ShowStartTab republishes the list.
            IGridColumn result = CreateTabItem(appState.GetErrorText(LabelKey.Cloud), "homeTabLabel", BrowserKind.Default);
            OnTabsUpdated();
            return result;
        }

        protected IGridColumn LoadProjectTab(string path)
        {
            if (path == null)
            {
                return null;
            }
            PrintProject printProject = new PrintProject(appState);
            // Loading into a standalone session first means a failed load creates no tab and no
            // dictionary entry.
            if (!TryLoadProject(printProject, path))
            {
                return null;
            }
            IGridColumn tabItem = CreatePrinterTab(printProject.Printer);
            // CreatePrinterTab has already registered an empty session under this number. The
            // indexer assignment replaces it with the loaded project.
            appState.GetWindowsById()[GetTabIndex(tabItem)] = printProject;
            recentFiles.AddFileToList(path, "");
            // The project records the tab number as its current layer before it is subscribed, as
            // RegisterTab does for new sessions.
            printProject.SetCurrentLayer(GetTabIndex(tabItem));
            SubscribeSession(printProject);
            printProject.SetSettingsFilePath(path);
            SetTabTitle(tabItem, Path.GetFileName(path));
            OnTabsUpdated();
            return tabItem;
        }

        protected void CloseTabItem(IGridColumn tab)
        {
            // The current tab is captured before the removal, so the code can tell whether the
            // closed tab was the selected one.
            IGridColumn tabItem = GetCurrentTab();
            // The session is fetched before its dictionary entry is removed, so it can still be
            // disposed at the end.
            ISlicingSession session = appState.GetWindowsById()[GetTabIndex(tab)];
            if (tab.HederTranslationKey == "homeTabLabel")
            {
                startTab = null;
            }
            appState.GetWindowsById().Remove(GetTabIndex(tab));
            tabs.Remove(tab);
            SetAllTabs(GetTabsArray());
            OnTabRemoved(tab);
            // After a removal that leaves the count below maxFreeTabs in an uninitialized app, a
            // fresh default tab is added.
            if (IsTabLimitReached())
            {
                AddNewTab();
            }
            if (tabItem == null || tabItem.Equals(tab))
            {
                // This scans every tab, fixed ones included, and skips those whose header is null
                // or equals the translated new-tab, home or cloud label. Header is cast to string,
                // so it must be a string or null. The result can be null when nothing qualifies.
                tabItem = tabs.FirstOrDefault((IGridColumn i) => i.Header != null && (string)i.Header != appState.Translate("newTabLabel") && (string)i.Header != appState.Translate("homeTabLabel") && (string)i.Header != appState.Translate("cloudTabLabel"));
            }
            SetCurrentTab(tabItem);
            // The session is disposed after the selection has moved and before the layout refresh.
            session.Dispose();
            RefreshTabLayout();
            OnTabsUpdated();
        }

        protected IGridColumn LoadFileTab(string path)
        {
            if (path == null)
            {
                return null;
            }
            PrintProject printProject = new PrintProject(appState);
            // Same wiring as LoadProjectTab, but no TryLoadProject call, so no load happens here.
            // The file path goes to the page through the tab's start function.
            IGridColumn tabItem = CreateFileTab(path);
            appState.GetWindowsById()[GetTabIndex(tabItem)] = printProject;
            printProject.SetCurrentLayer(GetTabIndex(tabItem));
            SubscribeSession(printProject);
            printProject.SetSettingsFilePath(path);
            SetTabTitle(tabItem, Path.GetFileName(path));
            OnTabsUpdated();
            return tabItem;
        }

        public void SetTabTitle(IGridColumn tab, string title)
        {
            if (tab == null)
            {
                return;
            }
            // A title that is a translation key is stored as the key and shown translated, so
            // RefreshTabTitles can translate it again after a language change. Any other text,
            // such as a file name, is shown as it is and its key is cleared, so it stays fixed.
            if (appState.GetLocalization().GetTranslations().ContainsKey(title))
            {
                tab.Header = appState.GetLocalization().Translate(title);
                tab.HederTranslationKey = title;
                tab.SetTooltip(appState.GetLocalization().Translate(title));
            }
            else
            {
                tab.Header = title;
                tab.HederTranslationKey = null;
                tab.SetTooltip(title);
            }
        }

        public void ShowNotificationArgs(object sender, NameEventArgs args)
        {
            InvokeOnMainThread(delegate
            {
                // The notification name is passed as the single script argument. If the active
                // browser is not ready, nothing runs and nothing is queued.
                TryRunActiveScript("NotificationsController", "switchTab", args.Name);
            });
        }

        public void OnUpdateRequested(object sender, EventArgs e)
        {
            InvokeOnMainThread(delegate
            {
                // Sends an empty string as the notification argument.
                TryRunActiveScript("NotificationsController", "insertNotificationOnList", string.Empty);
            });
        }

        public virtual void RefreshTabTitles()
        {
            // Only tabs whose titles came from translation keys are updated. Literal titles stay
            // as they are.
            foreach (IGridColumn item in tabs)
            {
                if (item.HederTranslationKey != null)
                {
                    SetTabTitle(item, item.HederTranslationKey);
                }
            }
        }

        /// <summary>
        /// Tab names are "SOLVITEC" followed by a number, and that number is the key into
        /// GetWindowsById. "SOLVITEC12" yields 12. A name without a numeric suffix makes int.Parse
        /// throw.
        /// </summary>
        protected int GetTabIndex(IGridColumn tab)
        {
            return int.Parse(tab.Name.Replace("SOLVITEC", ""));
        }

        protected IGridColumn CreateTabItem(string label, string titleKey, BrowserKind kind, string startFunction = "")
        {
            // The order matters: the counter is raised, then the subclass builds the tab, then
            // RegisterTab parses its name. The dictionary Add there throws if a session is already
            // stored under that number.
            tabCounter++;
            IGridColumn tabItem = CreateTabInternal(label, titleKey, kind, startFunction);
            RegisterTab(tabItem);
            return tabItem;
        }

        protected virtual void InitializeTabs(bool allPrinters, ref IGridColumn firstTab)
        {
            // The default tab is made first, so startup files are used up before the login, home
            // and update tabs exist. The fixed tabs are kept in fields, and the first tab goes
            // back through the ref parameter.
            firstTab = CreateDefaultTab(allPrinters);
            loginTab = CreateLoginTab();
            homeTab = CreateHomeTab();
            updateTab = CreateUpdateTab();
        }

        protected virtual void SetTabTitleEdited(bool edited, IGridColumn tab)
        {
            tab.IsEdited = edited;
        }

        protected virtual void SubscribeSession(ISlicingSession session)
        {
            // Every session built here is wired the same way. The three tab delegates are raised
            // from these session events, not by the close, save or rename methods of this class.
            session.StateChanged += OnTabStateChanged;
            session.AddLayersChanged(OnTabSaved);
            session.AddProgressChanged(OnTabRenamed);
            session.AddBusyChanged(OnTabClosed);
            session.Models.CollectionChanged += OnTabsCollectionChanged;
        }

        protected virtual void RegisterTab(IGridColumn tab)
        {
            // Each registered tab gets its own fresh session keyed by its parsed number.
            // LoadProjectTab and LoadFileTab later overwrite that entry with their own project.
            PrintProject printProject = new PrintProject(appState);
            printProject.SetCurrentLayer(GetTabIndex(tab));
            SubscribeSession(printProject);
            appState.GetWindowsById().Add(GetTabIndex(tab), printProject);
            // Inserting at Count appends, so tabs keep their creation order.
            tabs.Insert(tabs.Count, tab);
        }

        private IGridColumn CreatePrinterTab(PrinterBase printer)
        {
            string label = appState.GetErrorText(LabelKey.Melvidor);
            string text = "107.1728347883922";
            StartFunction startFunction = new StartFunction
            {
                ServiceName = "refferTabController",
                ServiceFunction = "getTabByPrinterId"
            };
            // The printer id goes to the page as a string.
            object[] args = new object[1] { printer.Id.ToString() };
            startFunction.Args = args;
            return CreateTabItem(label, text, BrowserKind.Default, JsonConvert.SerializeObject(startFunction));
        }

        private IGridColumn CreateFileTab(string path)
        {
            string label = appState.GetErrorText(LabelKey.Melvidor);
            string text = "107.1728347883922";
            StartFunction startFunction = new StartFunction
            {
                ServiceName = "refferTabController",
                ServiceFunction = "getTabBySupportedFilePath"
            };
            object[] args = new object[1] { path };
            startFunction.Args = args;
            return CreateTabItem(label, text, BrowserKind.Default, JsonConvert.SerializeObject(startFunction));
        }

        /// <summary>
        /// Both hooks do nothing here. OnTabsUpdated is called after most tab changes and
        /// OnTabsReset is not called in this class, so overrides decide what a refresh means.
        /// </summary>
        public virtual void OnTabsUpdated()
        {
        }

        public virtual void OnTabsReset()
        {
        }

        public void ReloadConfig()
        {
            // Runs on the active browser only. This call is not in the queued set, so it is
            // dropped when the browser is not ready.
            TryRunScript("SettingsController", "reloadSerialConfig");
        }

        /// <summary>
        /// Null without a token. Otherwise the subject is read from the token, and a null result
        /// from JwtReader also gives null.
        /// </summary>
        public MelvidorIdTokenSubject GetCloudUser()
        {
            if (!HasCloudToken())
            {
                return null;
            }
            return JwtReader.ReadToken(GetCloudToken())?.Subject;
        }

        /// <summary>
        /// isDental picks the settings endpoint over the profile endpoint. Both return the data on
        /// success and null otherwise.
        /// </summary>
        public async Task<VersionInfo> GetLicenseAsync(bool isDental = false)
        {
            if (isDental)
            {
                ApiResponse<VersionInfo> settingsResponse = await cloudService.GetSettingsAsync();
                return settingsResponse.HasSucceeded() ? settingsResponse.Data : null;
            }
            ApiResponse<VersionInfo> profileResponse = await cloudService.GetProfileAsync();
            return profileResponse.HasSucceeded() ? profileResponse.Data : null;
        }

        public async Task<PrivacyPolicyStatus> GetUserByEmailAsync(string email)
        {
            // Same pattern: the data on success, null on failure.
            ApiResponse<PrivacyPolicyStatus> response = await cloudService.GetPrinterAsync(email);
            return response.HasSucceeded() ? response.Data : null;
        }

        public async Task ReconnectCloudAsync()
        {
            await cloudService.DeleteFileAsync();
        }

        public async Task<MessagePayload> GetTranslationsAsync(string language = "en")
        {
            ApiResponse<MessagePayload> response = await cloudService.GetUserAsync(language);
            return response.HasSucceeded() ? response.Data : null;
        }

        public async Task LogoutAsync()
        {
            // The cloud service and project session are cleared only when cloud use is on or the
            // cloud reports a login. The auth logout then runs with the token before it is cleared
            // below.
            if (appState.GetUserSettings().UseCloud || cloudService.IsLoggedInCloud.Value)
            {
                cloudService.Logout();
                projectService.ClearSession();
            }
            await authService.Logout(GetCloudToken());
            // With RememberMe, the flag is turned off and saved, and the stored token is reset, so
            // CheckCloudLoginAsync returns false on its first check afterwards.
            if (appState.AppSettings.RememberMe)
            {
                appState.AppSettings.RememberMe = false;
                settingsStore.Serialize(appState.AppSettings);
                tokenStore.Reset();
            }
            SetCloudToken(null);
            // Login sets this value to the subject id, and logout puts it back to 0.
            appState.SetFontSize(0);
            InvokeOnMainThread(delegate
            {
                // Re-applies the current setting now that no token is held. The enable branch is
                // skipped, and each project tab is sent the cloud-changed message.
                SetUseCloud(appState.GetUserSettings().UseCloud);
            });
            SelectUpdateTab();
            SelectHomeTab();
            OnLoggedOut();
        }

        /// <summary>
        /// A failed call or a blank token returns the response unchanged with no state touched. On
        /// success the token is stored and RememberMe saved first. Only with rememberMe is the
        /// account validated with the stored token value, and then the token is applied and the
        /// login hook runs.
        /// </summary>
        public async Task<ApiResponse<TokenInfo>> Login(string login, string password, bool rememberMe)
        {
            ApiResponse<TokenInfo> response = await authService.Login(login, password, appState.GetCurrentWindow().GetArchive().GetTokenSource(SolviTecTasks.InCloudLogin));
            if (!response.HasSucceeded() || string.IsNullOrWhiteSpace(response.Data?.Token))
            {
                return response;
            }
            SetCloudToken(response.Data.Token);
            appState.AppSettings.RememberMe = rememberMe;
            settingsStore.Serialize(appState.AppSettings);
            if (rememberMe)
            {
                string value = tokenStore.GetToken();
                await authService.ValidateAccount(response.Data.GetTokenSubject().Email, response.Data.GetClaimValue(), value);
            }
            ApplyToken(response.Data.Token);
            OnCloudLoggedIn(response.Data.Token);
            return response;
        }

        public async Task<ApiResponse<LicenseInfo>> CheckEmailAsync(string email)
        {
            return await authService.GetSubscription(email);
        }

        public async Task<ApiResponse<object>> RequestLoginAsync(string email)
        {
            // The archive's token source for the cloud-login task is passed so the request can be
            // cancelled through it.
            return await authService.UpdateAccount(email, appState.GetLogger().Name, appState.GetLogDirectory(), appState.GetCurrentWindow().GetArchive().GetTokenSource(SolviTecTasks.InCloudLogin));
        }

        public async Task<ApiResponse<SessionDevice>> GetAccountAsync(string email)
        {
            return await authService.GetLicense(email);
        }

        /// <summary>
        /// Follows the same steps as Login, except that the token comes from the session id and
        /// second-factor code passed to authService.ChangePassword.
        /// </summary>
        public async Task<ApiResponse<TokenInfo>> Verify2faAsync(string sessionId, string token2fa, bool rememberMe)
        {
            ApiResponse<TokenInfo> response = await authService.ChangePassword(sessionId, token2fa);
            if (!response.HasSucceeded() || string.IsNullOrWhiteSpace(response.Data?.Token))
            {
                return response;
            }
            SetCloudToken(response.Data.Token);
            appState.AppSettings.RememberMe = rememberMe;
            settingsStore.Serialize(appState.AppSettings);
            if (rememberMe)
            {
                string value = tokenStore.GetToken();
                await authService.ValidateAccount(response.Data.GetTokenSubject().Email, response.Data.GetClaimValue(), value);
            }
            ApplyToken(response.Data.Token);
            OnCloudLoggedIn(response.Data.Token);
            return response;
        }

        protected async Task<bool> CheckCloudLoginAsync()
        {
            // A remembered login needs both the RememberMe flag and a stored user name. Without
            // them it returns false without touching LoginState or the token store.
            if (!appState.AppSettings.RememberMe)
            {
                return false;
            }
            string userName = tokenStore.GetUserName();
            if (userName == null)
            {
                return false;
            }
            var response = await authService.GetProfile(userName);
            if (response.HasSucceeded())
            {
                SetCloudToken(response.Data.Token);
                // When the database is accessible, the account must report code 708 or the local
                // device id. Code 708 is checked first, so account.Data is not read in that case.
                // For 708, a login request is sent before the token is applied.
                if (appState.IsDatabaseAccessible())
                {
                    var claims = JwtReader.ReadToken(GetCloudToken());
                    ApiResponse<SessionDevice> account = await GetAccountAsync(claims.Subject.Email);
                    if (account.Code == 708 || account.Data.DeviceId == GetLocalDeviceId())
                    {
                        if (account.Code == 708)
                        {
                            await RequestLoginAsync(claims.Subject.Email);
                        }
                        ApplyToken(response.Data.Token);
                        OnCloudLoggedIn(response.Data.Token);
                        // Both success branches apply the token, run the login hook, set the
                        // font-size value to the subject id and push the result to LoginState
                        // before returning true.
                        appState.SetFontSize(response.Data.GetSubject().Id);
                        authService.LoginState.OnNext(response.HasSucceeded());
                        return true;
                    }
                }
                else
                {
                    ApplyToken(response.Data.Token);
                    OnCloudLoggedIn(response.Data.Token);
                    appState.SetFontSize(response.Data.GetSubject().Id);
                    authService.LoginState.OnNext(response.HasSucceeded());
                    return true;
                }
            }
            // Any path that does not return true ends here. The result is pushed to LoginState and
            // the stored token is reset.
            authService.LoginState.OnNext(response.HasSucceeded());
            tokenStore.Reset();
            return false;
        }

        private void ApplyToken(string token)
        {
            // The cloud service gets the token only while cloud use is on. The project service
            // always gets it.
            if (appState.GetUserSettings().UseCloud)
            {
                cloudService.SetAccessToken(token);
            }
            projectService.SetSession(token);
        }

        public async Task<ResponseStatus2> Register(RegistrationRequest registerData)
        {
            var response = await authService.Register(registerData, appState.GetCurrentWindow().GetArchive().GetTokenSource(SolviTecTasks.InCloudRegister));
            // Only success, code and status are kept from the response. The data is dropped.
            return new ResponseStatus2(response.HasSucceeded(), response.Code, response.Status);
        }

        public async Task<ResponseStatus2> ResendConfirmationEmail(string email)
        {
            ApiResponse<bool> response = await authService.ResendConfirmationEmail(email);
            return new ResponseStatus2(response.HasSucceeded(), response.Code, response.Status);
        }

        public async Task<ResponseStatus2> RestorePassword(string email)
        {
            ApiResponse<bool> response = await authService.RestorePassword(email);
            return new ResponseStatus2(response.HasSucceeded(), response.Code, response.Status);
        }

        /// <summary>
        /// The setting is saved before anything else. Turning it on with a token applies the token,
        /// runs the hook and moves off the login tab to the update tab. Turning it off logs out of
        /// the cloud only when a cloud login is present. In both cases every project tab's browser
        /// is told of the change.
        /// </summary>
        public virtual void SetUseCloud(bool useCloud, bool skipDoNotShow = false)
        {
            appState.GetUserSettings().UseCloud = useCloud;
            settingsStore.Serialize(appState.AppSettings);
            if (useCloud && HasCloudToken())
            {
                cloudService.SetAccessToken(GetCloudToken());
                OnCloudEnabled(GetCloudToken());
                if (GetCurrentTab() != null && GetCurrentTab().Equals(loginTab))
                {
                    SetCurrentTab(updateTab);
                    GetCurrentTab().Focus();
                }
            }
            if (!useCloud && cloudService.IsLoggedInCloud.Value)
            {
                cloudService.Logout();
                projectService.ClearSession();
            }
            foreach (IGridColumn item in GetProjectTabs())
            {
                TryRunScriptOnBrowser(GetTabIndex(item), "HomeController", "showMessageBox", "showCloudChangedDetails", JsonConvert.SerializeObject(new UseCloudChangedParams
                {
                    useCloud = useCloud,
                    skipDoNotShow = skipDoNotShow
                }));
            }
        }

        public async Task LoadLanguageAsync()
        {
            // Any language outside these three tags falls back to "en".
            List<string> languages = new List<string> { "pl-PL", "en", "ru-RU" };
            ApiResponse<string> response = await projectService.GetLocalized(languages.Contains(appState.AppSettings.Language) ? appState.AppSettings.Language : "en");
            if (!response.HasSucceeded())
            {
                return;
            }
            Dictionary<string, string> dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Data);
            foreach (var item in dictionary)
            {
                string key = item.Key;
                string value = item.Value;
                // Entries are added one at a time into the existing translations. Opening and
                // closing color tags are rewritten as span tags so the pages can show them as
                // HTML.
                appState.GetLocalization().AddTranslation(key, value.Replace("<color=", "<span style=\"color:").Replace("</color>", "</span>"));
            }
        }

        public void OpenUrlInBrowser(string url)
        {
            // Only absolute http or https URLs pass, after trimming. A relative path or another
            // scheme such as mailto is ignored. With UseShellExecute the system's default handler
            // opens the URL.
            if (!string.IsNullOrWhiteSpace(url) && IsWebUrl(url, out Uri uri))
            {
                InvokeOnMainThread(delegate
                {
                    Process.Start(new ProcessStartInfo(uri.AbsoluteUri)
                    {
                        UseShellExecute = true
                    });
                }, 2);
            }
        }

        private static bool IsWebUrl(string url, out Uri uri)
        {
            return Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// The update tab is queued for selection first. The URL is then sent to goToUrl handlers
        /// as GoToCloudUrl. Copying the delegate to a local lets it be checked and invoked as one
        /// value.
        /// </summary>
        public void OpenCloudUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            ShowUpdatesTab();
            EventHandler<BridgeEventArgs> handler = goToUrl;
            if (handler == null)
            {
                return;
            }
            BridgeEventArgs args = new BridgeEventArgs();
            args.SetMethod(MethodsFromTabsController.GoToCloudUrl);
            args.SetParameters(new List<object> { url });
            handler(this, args);
        }

        protected bool TryLoadProject(ISlicingSession session, string path)
        {
            // A model sync service is resolved on each call and builds storage for this path and
            // session. The load runs straight away on the calling thread.
            IProfileStorage storage = serviceProvider2.GetRequiredService<IModelSync>().SyncModels(path, session, null, null);
            storage.Load();
            // A session flagged as sliced counts as a failure: icons are refreshed, the flag is
            // cleared and false is returned, even without a load error.
            if (session.GetIsSliced())
            {
                TryRunScript("TabsSwitcher", "initializeTabControllerIconsForLanguage");
                session.SetIsSliced(false);
                return false;
            }
            if (storage.LastError != null)
            {
                FocusActiveBrowser();
                // Error types are matched exactly with GetType(), so a subclass such as
                // FileNotFoundException does not take the IOException branch and ends in the
                // generic message box.
                if (storage.LastError.GetType() == typeof(IOException))
                {
                    TryRunActiveScript("TabsSwitcher", "showFileLoadError", storage.LastError.Message);
                }
                else if (storage.LastError.GetType() == typeof(NotSupportedException))
                {
                    TryRunActiveScript("HomeController", "showMessageBox", "FileFromNewerVersion", JsonConvert.SerializeObject(new FileFromNewerVersionPopupParams
                    {
                        softwareVersion = storage.LastError.Message,
                        closeTab = false
                    }));
                }
                else
                {
                    // The generic branch shows the same no-folder message box that OpenProject
                    // shows for an empty path.
                    TryRunActiveScript("HomeController", "showMessageBox", "OpenFolder", JsonConvert.SerializeObject(new MessageBoxDetails
                    {
                        type = "info",
                        title = appState.Translate("explorerNoFolderSelected"),
                        methods = "select_folder",
                        decay = false
                    }));
                }
                return false;
            }
            return true;
        }

        public void FlushPendingScripts(int browserId = -1)
        {
            if (GetPendingScripts().Count > 0)
            {
                // The count is taken once, so a script that TryRunScript queues again is not
                // replayed in this pass.
                for (int i = 0, count = GetPendingScripts().Count; i < count; i++)
                {
                    Tuple<string, string> script = GetPendingScripts()[i];
                    // A browser id above -1 replays each pair on that tab's browser, and failures
                    // there are not queued again. With -1 the pairs go through TryRunScript on the
                    // active browser.
                    if (browserId > -1)
                    {
                        TryRunScriptOnBrowser(browserId, script.Item1, script.Item2);
                    }
                    else
                    {
                        TryRunScript(script.Item1, script.Item2);
                    }
                }
                // Clear removes every pair, including any that TryRunScript queued again during
                // this pass.
                GetPendingScripts().Clear();
            }
        }
    }
}
