/*
 * Hosts CefSharp Chromium browsers as tabs of a WPF tab header, where each tab's content is a
 * Border wrapping a WindowsFormsHost whose child is a ScriptableBrowser. The constructor has the
 * base class build the tabs and binds them to the header. It then defers InitContent to Loaded
 * priority, so the toggle TextBlocks, scroller and scroll columns stay null until then, and the
 * handlers that touch them check for null. Cloud login and logout overrides set or delete global
 * cookies and reload the hub and home browsers on the UI dispatcher. Tab widths and scroll-column
 * visibility are recalculated whenever tabs are added, removed, selected or resized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using App.Browser;
using App.State;
using Browsing;
using CefSharp;
using CefSharp.ModelBinding;
using CefSharp.WinForms;
using CookieManagement;
using KeyboardInput;
using Launcher.Shell;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using RequestHandling;
using Settings;
using TabControls;
using Tabs;
using Tabs.Models;
using Labels;
using Melvidor.SharedWin.Enums;
using Melvidor.View.Abstracts;
using Melvidor.View.Implementations;
using Melvidor.SolviTecWinWpf.Implementations;
using Melvidor.SolviTecWinWpf.Implementations.Controls;
using Notifications;
using Browsing.Handlers;
using Application = System.Windows.Application;
using Point = System.Windows.Point;

namespace BrowserTabs
{
    /// <summary>
    /// Tab manager bound to a SharedTabControl. Each lookup that walks Border, then
    /// WindowsFormsHost, then browser uses hard casts for the first two steps, so content of any
    /// other shape throws InvalidCastException rather than yielding null.
    /// </summary>
    public class BrowserTabsControl : TabManagerBase
    {
        /// <summary>
        /// Brush cache for the colours used below. Lookups must match a key exactly, including case
        /// and whether it has a leading '#', or the indexer throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, SolidColorBrush> wpfBrushed = new()
        {
            { "FFF9F9F9", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF9F9F9")) },
            { "ff799bfc", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF799BFC")) },
            { "#FFCFCFCF", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFCFCFCF")) },
            { "#FF282828", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF282828")) },
            { "#FFE0E0E0", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFE0E0E0")) },
            { "#FFC8D3D1", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC8D3D1")) },
            { "#FFD5E5ED", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFE0E0E0")) },
            { "#FFFFFFFF", new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFFFF")) }
        };
        /// <summary>
        /// Header control: its DataContext holds the tab array and its SelectedItem is the current
        /// tab.
        /// </summary>
        private readonly SharedTabControl tabHeader;
        /// <summary>
        /// Widths UpdateScrollColumns assigns to the two scroll columns: 0 hides a column and 25
        /// shows it; its &lt; 25 and &gt; 0 checks compare against these.
        /// </summary>
        private readonly GridLength hideColumnLength = new(0);
        private readonly GridLength showColumnLength = new(25);
        /// <summary>
        /// Pointer position recorded on left button down, in the same coordinate space
        /// OnTabPreviewMouseMove reads, so the two can be subtracted.
        /// </summary>
        private Point _dragStartPoint;
        /// <summary>
        /// Set for the duration of DoDragDrop, which blocks until the drop ends, so mouse moves
        /// raised meanwhile don't start a second drag.
        /// </summary>
        private bool _isDragging;
        /// <summary>
        /// Found in the template by InitContent; null before that, which is why CreateTabInternal
        /// checks it.
        /// </summary>
        private ScrollViewer scroller;
        private TextBlock toggleHubBrowserPage;
        private TextBlock toggleMainWindowSlicerView;
        private TextBlock toggleStartPageBrowserTile;
        private TextBlock toggleWebGlPageBrowserTile;
        private ColumnDefinition slicerColumn;
        private ColumnDefinition hubColumn;
        private Button toggleCloudRepositoryNotificationBtn;
        /// <summary>
        /// Horizontal space kept out of the header width for tab sizing; 0 until InitContent sets
        /// 226, so layout runs before that use the full width.
        /// </summary>
        private int twoBrowserTilesDisplayPadding = 0;
        private IOptions<Settings.AppSettings3> _appSettings;
        private readonly MainWindow _mainWindow;

        public BrowserTabsControl(SharedTabControl tabControl, IApplicationContext context, MainWindow mainWindow,
            IServiceProvider serviceProvider) :
            base(context, serviceProvider)
        {
            // Settings that supply the home-page cookie, domain and URLs used by CreateHomeTab and
            // the cloud handlers.
            _appSettings = serviceProvider.GetRequiredService<IOptions<Settings.AppSettings3>>();
            _mainWindow = mainWindow;
            tabHeader = tabControl;
            context.SetLogFilter(TryRunActiveScript);
            IGridColumn t = null;
            // The base fills the tab list and hands back, through the ref argument, the tab to
            // select first.
            base.InitializeTabs(false, ref t);

            tabHeader.SelectionChanged += OnWindowActivated;
            // Each tab is cast to SharedTabItem, so any other IGridColumn returned here throws
            // InvalidCastException.
            tabHeader.DataContext = GetTabsArray().Select(i => (SharedTabItem)i).ToArray();
            tabHeader.SelectedItem = t as SharedTabItem;
            // Template parts are looked up by name in InitContent, and they only exist once the
            // template is applied, hence Loaded priority.
            tabHeader.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(InitContent));
        }

        /// <summary>
        /// Reads the TextBlocks directly, so it must not run before InitContent has found them;
        /// InitContent calls it right after.
        /// </summary>
        public override void OnTabsReset()
        {
            toggleHubBrowserPage.Text = appState.Translate("WelcomeCloud").ToUpper();
            toggleMainWindowSlicerView.Text = appState.Translate("Printer").ToUpper();
            toggleStartPageBrowserTile.Text = appState.Translate("Hub").ToUpper();
            toggleWebGlPageBrowserTile.Text = appState.Translate("WelcomeOfflineCloud").ToUpper();
        }

        /// <summary>
        /// Starts a tab drag once the left button is held and the pointer has moved past the system
        /// minimum drag distance on either axis. For example, with a minimum of 4, moving from
        /// X=100 to X=105 starts a drag, while moving to X=103 with no vertical movement does not.
        /// </summary>
        public void OnTabPreviewMouseMove(object sender, MouseEventArgs args)
        {
            var tabItem = args.Source as TabItem;
            if (tabItem == null)
                return;

            if (Mouse.PrimaryDevice.LeftButton != MouseButtonState.Pressed || _isDragging) return;
            var diff = args.GetPosition(null);
            if (!(Math.Abs(diff.X - _dragStartPoint.X) > SystemParameters.MinimumHorizontalDragDistance) &&
                !(Math.Abs(diff.Y - _dragStartPoint.Y) > SystemParameters.MinimumVerticalDragDistance)) return;
            _isDragging = true;
            System.Windows.DragDrop.DoDragDrop(tabItem, tabItem,
                DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move);
            _isDragging = false;
        }


        /// <summary>
        /// Reorders the tab list. The target index is read before the source is removed, so with
        /// [A,B,C] dropping A on C gives index 2, then [B,C], then [B,C,A]. Dropping C on A gives
        /// index 0, then [A,B], then [C,A,B].
        /// </summary>
        public void OnTabDrop(object sender, DragEventArgs args)
        {
            var target = args.Source as IGridColumn;
            var source = args.Data.GetData(typeof(IGridColumn)) as IGridColumn;

            if (target.Equals(source))
                return;

            var targetIndex = tabs.IndexOf(target);
            tabs.Remove(source);
            tabs.Insert(targetIndex, source);
            // Rebinds the header so it shows the new order.
            tabHeader.DataContext = GetTabsArray();
        }

        public void OnTabMouseDown(object sender, MouseButtonEventArgs args)
        {
            _dragStartPoint =
                args.GetPosition(null); //we store the position of the tab item inside which the drag is started
        }

        /// <summary>
        /// Every UI-thread helper below dispatches through the main window's dispatcher.
        /// </summary>
        public Dispatcher UiDispatcher()
        {
            return GetWelcomeWindow().Dispatcher;
        }

        public MainWindow GetWelcomeWindow()
        {
            return _mainWindow;
        }

        public void OpenDevTools()
        {
            // GetActiveBrowser returns null when no tab content is selected, hence the
            // null-conditional call.
            var webControl = (ScriptableBrowser)GetActiveBrowser();
            webControl?.ShowDevTools();
        }

        public void ReloadBrowser()
        {
            var control = (ScriptableBrowser)GetActiveBrowser();
            control?.Reload();
        }

        public void DisposeNamedTabs()
        {
            // Only tabs whose Name is not null or whitespace have their browsers disposed; the tab
            // objects stay in the list.
            DisposeChromes(tabs.Where(tab => !string.IsNullOrWhiteSpace(tab.Name)).Select(tab => tab.Content)
                .ToList());
        }

        public void OnCloseTabClick(object tabL, EventArgs a)
        {
            // Disposes browsers of previously closed tabs before this one is closed.
            PrepareTabUpdate();
            SetOpenedCount(-1);
            // The close button carries the tab's Name as its CommandParameter.
            var tabName = (tabL as Button).CommandParameter.ToString();
            // SingleOrDefault gives null when no tab has that name and throws when two do.
            var selectedTab = tabHeader.Items.Cast<IGridColumn>().SingleOrDefault(i => i.Name.Equals(tabName));
            CloseTab(selectedTab);
        }

        /// <summary>
        /// On the UI thread, and only when the update tab's browser exists and the user setting
        /// enables cloud, it builds a token cookie and a cookie named cloudJs. Both are set
        /// globally for the address from GetAccessToken, and that address is loaded and refreshed.
        /// </summary>
        protected override void OnCloudEnabled(string token)
        {
            InvokeOnMainThread(() =>
            {
                var chromeBrowserControl =
                    ((WindowsFormsHost)((Border)updateTab.Content).Child).Child as ScriptableBrowser;
                if (chromeBrowserControl != null && appState.GetUserSettings().UseCloud)
                {
                    var cookie = CookieExtensions.CreateCookie(appOptions.Value.GetRefreshToken(), token, true);
                    var symple = CookieExtensions.CreateCookie("cloudJs", "symple", false);
                    CookieExtensions.SetGlobalCookie(cookie, appOptions.Value.GetAccessToken());
                    CookieExtensions.SetGlobalCookie(symple, appOptions.Value.GetAccessToken());
                    chromeBrowserControl.Load(appOptions.Value.GetAccessToken());
                    chromeBrowserControl.Refresh();
                }
            });
        }

        /// <summary>
        /// Same pattern for the home tab, using the three settings values as cookie name, cookie
        /// domain and page to load; it does not check the cloud setting.
        /// </summary>
        protected override void OnCloudTokenCleared(string token)
        {
            InvokeOnMainThread(() =>
            {
                var chromeBrowserControl =
                    ((WindowsFormsHost)((Border)homeTab.Content).Child).Child as ScriptableBrowser;
                if (chromeBrowserControl != null)
                {
                    var cookie = CookieExtensions.CreateCookie(_appSettings.Value.FirstValue, token, true);
                    CookieExtensions.SetGlobalCookie(cookie, _appSettings.Value.SecondValue);
                    chromeBrowserControl.Load(_appSettings.Value.ThirdValue);
                }
            });
        }

        /// <summary>
        /// Updates the update tab first, then the home tab, each in its own dispatcher call.
        /// </summary>
        protected override void OnCloudLoggedIn(string token)
        {
            OnCloudEnabled(token);
            OnCloudTokenCleared(token);
        }

        /// <summary>
        /// Deletes the cloud cookies and reloads the cloud page in the update tab when cloud is
        /// enabled, and does the same for the home tab with the settings values.
        /// </summary>
        protected override void OnLoggedOut()
        {
            InvokeOnMainThread(() =>
            {
                var browserUnderConfiguration =
                    ((WindowsFormsHost)((Border)updateTab.Content).Child).Child as ScriptableBrowser;
                var browserUnderConfiguration2 =
                    ((WindowsFormsHost)((Border)homeTab.Content).Child).Child as ScriptableBrowser;

                if (browserUnderConfiguration != null && appState.GetUserSettings().UseCloud)
                {
                    CookieExtensions.DeleteCookies2(appOptions.Value.GetAccessToken(), appOptions.Value.GetRefreshToken());
                    browserUnderConfiguration.Load(appOptions.Value.GetAccessToken());
                    // When the reloaded update tab is the one being viewed, selection moves to the
                    // first ordinary tab; FirstOrDefault yields null when there is none, and that
                    // null is passed on.
                    if (GetCurrentTab() == updateTab)
                    {
                        SetCurrentTab(tabs.FirstOrDefault(t =>
                            !Equals(t, homeTab) && !Equals(t, loginTab) && !Equals(t, updateTab) &&
                            t.Header != null));
                    }
                }

                if (browserUnderConfiguration2 != null)
                {
                    CookieExtensions.DeleteCookies2(_appSettings.Value.SecondValue, _appSettings.Value.FirstValue);
                    browserUnderConfiguration2.Load(_appSettings.Value.FourthValue);
                }
            });
        }

        public sealed override void AddNewTab(bool activate = false, LabelKey labelKey = default)
        {
            // After the base adds the tab, widths are shared out again and the scroll columns are
            // re-checked against the new total.
            base.AddNewTab(activate, labelKey);
            OnTabsUpdated();
            RefreshTabLayout();
        }

        /// <summary>
        /// Gives each ordinary tab (not home, login or update, and with a header) an equal share of
        /// the free header width, with a floor of 180. With ActualWidth 1126 and padding 226, three
        /// tabs get 300 each, while six would get 150, raised to 180 for a total of 1080. Reverse
        /// does not change the result, and an empty list skips the loop.
        /// </summary>
        public override void OnTabsUpdated()
        {
            var userTabs = tabs
                .Where(t => !Equals(t, homeTab) && !Equals(t, loginTab) && !Equals(t, updateTab) &&
                            t.Header != null)
                .Reverse()
                .ToList();
            foreach (var tab in userTabs)
            {
                tab.Width = Math.Max((tabHeader.ActualWidth - twoBrowserTilesDisplayPadding) / userTabs.Count, 180);
            }
        }

        /// <summary>
        /// The header's SelectedItem is the source of truth for the current tab; the base's active
        /// tab is kept in step by SetCurrentTab and OnWindowActivated.
        /// </summary>
        public sealed override IGridColumn GetCurrentTab()
        {
            return tabHeader.SelectedItem as IGridColumn;
        }

        public sealed override void SetCurrentTab(IGridColumn tab)
        {
            // The base's active tab is set before the header selection, so the SelectionChanged
            // handler this triggers finds the two equal.
            SetActiveTab(tab);
            tabHeader.SelectedItem = tab;
            RefreshTabLayout();
        }

        public sealed override int GetActiveBrowserId()
        {
            // Returns the position in the header, unlike GetBrowser's index, which is the naming
            // counter.
            return tabHeader.SelectedIndex;
        }

        public sealed override void SetActiveBrowserId(int index)
        {
            tabHeader.SelectedIndex = index;
        }

        public sealed override IGridColumn[] GetAllTabs()
        {
            return tabHeader.DataContext as IGridColumn[];
        }

        public sealed override void SetAllTabs(IGridColumn[] allTabs)
        {
            tabHeader.DataContext = allTabs;
        }

        public sealed override void InvokeOnMainThread(Action action)
        {
            // Dispatcher.Invoke blocks the caller until the action finishes; on the UI thread
            // itself it runs inline.
            UiDispatcher().Invoke(action);
        }

        /// <summary>
        /// InvokeAsync queues the action and returns without waiting, but the action still runs on
        /// the UI thread.
        /// </summary>
        public sealed override void RunInBackground(Action action)
        {
            UiDispatcher().InvokeAsync(action);
        }

        public sealed override void InvokeOnMainThread(Action action, int priority)
        {
            // The int is cast straight to DispatcherPriority, so callers must pass a defined enum
            // value.
            UiDispatcher().Invoke(action, (DispatcherPriority)priority);
        }

        public sealed override IBrowserControl GetActiveBrowser()
        {
            // SelectedContent is the Border built by GetBorder for the selected tab.
            if (tabHeader.SelectedContent != null)
            {
                return ((WindowsFormsHost)((Border)tabHeader.SelectedContent).Child).Child as ScriptableBrowser;
            }

            return null;
        }

        /// <summary>
        /// Shows both scroll columns when the summed widths of all bound tabs exceed the free
        /// header width, and hides them otherwise. The special tabs have width 0, so in the six-tab
        /// example above, 1080 &gt; 900 shows the columns, while three tabs at 900 leave them
        /// hidden. It is a no-op until InitContent has found the columns.
        /// </summary>
        private void UpdateScrollColumns()
        {
            if (slicerColumn == null || hubColumn == null)
                return;

            if (tabHeader.DataContext != null &&
                ((IGridColumn[])tabHeader.DataContext).Sum(x => x.Width) >
                tabHeader.ActualWidth - twoBrowserTilesDisplayPadding)
            {
                if (slicerColumn.Width.Value < 25)
                    slicerColumn.Width = showColumnLength;
                if (hubColumn.Width.Value < 25)
                    hubColumn.Width = showColumnLength;
                return;
            }

            if (slicerColumn.Width.Value > 0)
                slicerColumn.Width = hideColumnLength;
            if (hubColumn.Width.Value > 0)
                hubColumn.Width = hideColumnLength;
        }

        public override void RefreshTabLayout()
        {
            // Runs synchronously on the UI dispatcher, so the layout is settled when this returns.
            UiDispatcher().Invoke(new Action(UpdateScrollColumns));
        }

        private void OnTabSizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshTabLayout();
        }

        protected sealed override IBrowserControl GetBrowser(int index)
        {
            // Tabs are named "SOLVITEC" plus the counter at creation, so the index here is that
            // counter value, not the position in the list.
            var tab = tabs.FirstOrDefault(x => x.Name == "SOLVITEC" + index.ToString());
            if (tab == null || tab.Content == null)
                return null;

            return ((WindowsFormsHost)((Border)tab.Content).Child).Child as ScriptableBrowser;
        }

        /// <summary>
        /// Reads tab contents inside a synchronous UI-thread Invoke, so the list is complete when
        /// returned. An entry is null when a host's child isn't a ScriptableBrowser.
        /// </summary>
        protected override List<IBrowserControl> GetAllBrowsers()
        {
            var allBrowsers = new List<IBrowserControl>();
            InvokeOnMainThread(() =>
            {
                allBrowsers = tabs
                    .Where(chromeTab => chromeTab.Content != null)
                    .Select(chromeTab =>
                        ((WindowsFormsHost)((Border)chromeTab.Content).Child).Child as ScriptableBrowser)
                    .Cast<IBrowserControl>()
                    .ToList();
            });
            return allBrowsers;
        }


        protected sealed override IGridColumn CreateHomeTab()
        {
            // Width 0 keeps the home tab out of the strip; it is reached through the hub toggle
            // instead.
            var browser = CreateTabItem(appState.GetErrorText(LabelKey.Home), "WelcomeCloud", BrowserKind.FirstPage, "");

            browser.Width = 0;
            var mainPage = ((WindowsFormsHost)((Border)browser.Content).Child).Child as ScriptableBrowser;
            // GetChromeView already loads the same address for FirstPage, so this requests it a
            // second time.
            mainPage?.Load(_appSettings.Value.ThirdValue);
            return browser;
        }

        protected sealed override IGridColumn CreateLoginTab()
        {
            // Zero-width like the home tab; it is opened from the printer toggle.
            var browser = CreateTabItem(appState.GetErrorText(LabelKey.Printer), "Printer", BrowserKind.PrinterPage, "");
            browser.Width = 0;
            return browser;
        }

        protected sealed override IGridColumn CreateUpdateTab()
        {
            // Zero-width; it is opened through HubBrowserPageEventHandler.
            var browser = CreateTabItem(appState.GetErrorText(LabelKey.Hub), "Hub", BrowserKind.Hub, "");
            browser.Width = 0;
            return browser;
        }

        protected sealed override IGridColumn CreateTabInternal(string url, string headingLocKey, BrowserKind page,
            string additionalHeading = "")
        {
            // The Name embeds the current tabCounter, which is the value GetBrowser's index must
            // match.
            var tabItem = new SharedTabItem
            {
                Header = appState.Translate(headingLocKey),
                HederTranslationKey = headingLocKey,
                Name = $"SOLVITEC{tabCounter}",
                HeaderTemplate = tabHeader.FindResource("TabHeaderView") as DataTemplate,
                Content = GetBorder(GetChromeView(url, page, additionalHeading))
            };
            tabItem.AllowDrop = false;
            tabItem.SizeChanged += OnTabSizeChanged;
            tabItem.Drop += OnTabDrop;
            tabItem.PreviewMouseMove += OnTabPreviewMouseMove;
            tabItem.PreviewMouseLeftButtonDown += OnTabMouseDown;
            // Scrolls the strip to the end so the newly created tab is in view.
            if (scroller != null)
                scroller.ScrollToRightEnd();

            return tabItem;
        }

        /// <summary>
        /// Highlights the hub toggle while the home tab is active. It runs before InitContent too,
        /// hence the null guard.
        /// </summary>
        protected sealed override void OnTabActivating(IGridColumn cloud)
        {
            if (toggleHubBrowserPage == null)
                return;

            if (cloud.Equals(homeTab))
            {
                toggleHubBrowserPage.Background = wpfBrushed["#FFE0E0E0"];
                toggleHubBrowserPage.Foreground = wpfBrushed["FFF9F9F9"];
            }
            else
            {
                toggleHubBrowserPage.Background = wpfBrushed["#FFC8D3D1"];
                toggleHubBrowserPage.Foreground = wpfBrushed["ff799bfc"];
            }
        }

        /// <summary>
        /// Highlights the printer toggle while the login tab is selected.
        /// </summary>
        protected sealed override void OnTabSelected(IGridColumn printer)
        {
            if (toggleMainWindowSlicerView == null)
                return;

            if (printer.Equals(loginTab))
            {
                toggleMainWindowSlicerView.Background = wpfBrushed["#FFD5E5ED"];
                toggleMainWindowSlicerView.Foreground = wpfBrushed["FFF9F9F9"];
            }
            else
            {
                toggleMainWindowSlicerView.Background = wpfBrushed["#FFFFFFFF"];
                toggleMainWindowSlicerView.Foreground = wpfBrushed["ff799bfc"];
            }
        }

        /// <summary>
        /// Highlights the start-page toggle while the update tab is shown.
        /// </summary>
        protected sealed override void OnTabShown(IGridColumn cloud)
        {
            if (toggleStartPageBrowserTile == null)
                return;

            if (cloud.Equals(updateTab))
            {
                toggleStartPageBrowserTile.Background = wpfBrushed["#FFD5E5ED"];
                toggleStartPageBrowserTile.Foreground = wpfBrushed["FFF9F9F9"];
            }
            else
            {
                toggleStartPageBrowserTile.Background = wpfBrushed["#FFFFFFFF"];
                toggleStartPageBrowserTile.Foreground = wpfBrushed["ff799bfc"];
            }
        }

        protected sealed override void PrepareTabUpdate()
        {
            // Disposes the contents of tabs closed earlier, then empties the list so nothing is
            // disposed twice.
            DisposeChromes(closedTabContents);
            closedTabContents.Clear();
        }

        protected sealed override void ShowEmptyState()
        {
            // Having no tabs left ends the whole application.
            Application.Current.Shutdown();
        }

        protected sealed override void OnTabRemoved(IGridColumn tab)
        {
            // The host is disposed before the browser it wraps, then the strip is re-laid out for
            // the lost width.
            var wapper = (WindowsFormsHost)((Border)tab.Content).Child;
            var chromeReference = (ScriptableBrowser)wapper.Child;
            wapper.Dispose();
            chromeReference.Dispose();
            RefreshTabLayout();
        }

        /// <summary>
        /// Builds one browser wrapped in a WindowsFormsHost. Download, drag and menu handlers, and
        /// the JsProxyAsync services, come from a new DI scope for each browser. The CefSharp
        /// settings set here are static, so each call sets them again for the whole process.
        /// </summary>
        private WindowsFormsHost GetChromeView(string url, BrowserKind page, string additionalHeading = "")
        {
            var globalScope = serviceProvider2.CreateScope();
            CefSharpSettings.ConcurrentTaskExecution = true;
            var browser = new ScriptableBrowser(apiUrl)
            {
                DownloadHandler = globalScope.ServiceProvider.GetRequiredService<IDownloadHandler>(),
                DragHandler = globalScope.ServiceProvider.GetRequiredService<IDragHandler>(),
                MenuHandler = globalScope.ServiceProvider.GetRequiredService<IContextMenuHandler>(),
                BrowserSettings = { WebGl = CefState.Enabled },
            };
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;

            var host = new WindowsFormsHost()
            {
                Child = browser
            };
            // The keyboard handler receives the host, not the browser.
            browser.KeyboardHandler = new KeyboardHandler(host);
            browser.LoadingStateChanged += BrowserOnLoadingStateChanged;
            browser.IsBrowserInitializedChanged += BrowserOnIsBrowserInitializedChanged;

            // The frame-load hook is attached only if a window is open when the browser is
            // created; browsers made later don't get it.
            if (GetWelcomeWindow().ActiveWindow != null)
            {
                browser.FrameLoadEnd += BrowserOnFrameLoadEnd;
            }

            switch (page)
            {
                // Home browser: exposes jsLibrary to page script with the C# member names
                // unchanged and loads the configured home address.
                case BrowserKind.FirstPage:
                    var jsLibrary = serviceProvider2.GetRequiredService<IJsLibrary>();
                    browser.JavascriptObjectRepository.Register("jsLibrary", jsLibrary, true, new BindingOptions
                    {
                        CamelCaseJavascriptNames = false,
                        Binder = new DefaultBinder(),
                    });
                    browser.Load(_appSettings.Value.ThirdValue);
                    break;
                // Hub browser: exposes cloudJs, backed by this control, and loads the cloud
                // address.
                case BrowserKind.Hub:
                    var jsCloud = new JsCloud(this);
                    browser.JavascriptObjectRepository.Register("cloudJs", jsCloud, true);
                    browser.Load(appOptions.Value.GetAccessToken());
                    break;
                // Ordinary tabs: the url is passed to JsProxyAsync rather than loaded here, along
                // with the counter that names the tab; embedded resources and requests get their
                // own handlers.
                default:
                    var jsProxyAsync =
                        new JsProxyAsync(browser, url, additionalHeading, this, tabCounter,
                            globalScope.ServiceProvider);
                    browser.JavascriptObjectRepository.Register("jsProxyAsync", jsProxyAsync, true);
                    var target = new EmbeddedResourceHandler(new ResourceRepository());
                    target.AttachBrowser(browser);
                    browser.RequestHandler = new RequestHandler();
                    break;
            }

            // Only the hub browser reports load errors to BrowserOnLoadError.
            if (page == BrowserKind.Hub)
                browser.LoadError += BrowserOnLoadError;
            return host;
        }

        /// <summary>
        /// Closes the main window's open ActiveWindow when a frame finishes loading; clearing it to
        /// null makes later events return early.
        /// </summary>
        private void BrowserOnFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (GetWelcomeWindow().ActiveWindow == null)
                return;

            InvokeOnMainThread(() =>
            {
                GetWelcomeWindow().ActiveWindow.Close();
                GetWelcomeWindow().ActiveWindow = null;
            });
        }

        private void BrowserOnLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            // Moves focus to the active browser on each loading-state change until this browser
            // first finishes loading; it then unsubscribes, so focus is not forced on later loads.
            InvokeOnMainThread(FocusActiveBrowser);

            if (!e.IsLoading)
            {
                if (sender is ScriptableBrowser webView)
                {
                    webView.LoadingStateChanged -= BrowserOnLoadingStateChanged;
                }
            }
        }

        private void BrowserOnIsBrowserInitializedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zero-thickness border, so the brush has no visible effect on the wrapped browser.
        /// </summary>
        private Border GetBorder(UIElement viewTag)
        {
            return new Border
            {
                Child = viewTag,
                BorderThickness = new Thickness(0),
                BorderBrush = wpfBrushed["#FF282828"]
            };
        }

        /// <summary>
        /// Disposes each browser's host and browser, newest first. Reverse works in place, so the
        /// caller's list is reordered. Entries not yet initialized or already disposed are skipped
        /// and left as they are.
        /// </summary>
        private void DisposeChromes(List<object> pagesToDispose)
        {
            if (!pagesToDispose.Any()) return;
            pagesToDispose.Reverse();
            foreach (var b in pagesToDispose)
            {
                var wapper = (WindowsFormsHost)((Border)b).Child;
                var chromeBrowserControl = (ChromiumWebBrowser)wapper.Child;

                if (wapper.IsInitialized && chromeBrowserControl.IsBrowserInitialized &&
                    !chromeBrowserControl.IsDisposed)
                {
                    wapper.Dispose();
                    chromeBrowserControl.Dispose();
                }
            }
        }

        public override void RefreshTabTitles()
        {
            // The base refresh sets the headers; the hub toggle then copies the home tab's header
            // in upper case, which requires Header to be a string.
            base.RefreshTabTitles();
            toggleHubBrowserPage.Text = ((string)homeTab.Header).ToUpper();
        }

        /// <summary>
        /// Shows the count on the notification button, which is visible only when the count is
        /// positive and the user setting has cloud off.
        /// </summary>
        public void OnTabCountChanged(object sender, int args)
        {
            InvokeOnMainThread(() =>
            {
                toggleCloudRepositoryNotificationBtn.Content = args;
                toggleCloudRepositoryNotificationBtn.Visibility =
                    args > 0 && !appState.GetUserSettings().UseCloud ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        public sealed override void SetUseCloud(bool useCloud, bool forceChange = false)
        {
            // The toggles are null before InitContent, so only the base state changes then;
            // InitContent calls this again once they exist.
            base.SetUseCloud(useCloud, forceChange);

            if (toggleStartPageBrowserTile == null || toggleMainWindowSlicerView == null)
                return;

            if (useCloud)
            {
                toggleStartPageBrowserTile.Visibility = Visibility.Visible;
                toggleMainWindowSlicerView.Visibility = Visibility.Collapsed;
                // In cloud mode the notification button is hidden; otherwise it is left as
                // OnTabCountChanged last set it.
                toggleCloudRepositoryNotificationBtn.Visibility = Visibility.Collapsed;
            }
            else
            {
                toggleStartPageBrowserTile.Visibility = Visibility.Collapsed;
                toggleMainWindowSlicerView.Visibility = Visibility.Visible;
            }
        }

        public override void OpenLoginScreen()
        {
            // Fire-and-forget: the returned task is discarded, so exceptions from it are not
            // observed here.
            _ = GetWelcomeWindow().ShowWelcomeScreenAsync(WelcomeScreenViews.LogIn);
        }

        public override async Task RefreshCloudStatusAsync()
        {
            await GetWelcomeWindow().ShowWelcomeScreenAsync(WelcomeScreenViews.LogIn);
        }

        private async Task<bool> CheckUpdatesAndCloudLoginAsync()
        {
            // The update check finishes before the login check begins, and only the login result
            // is returned.
            await GetWelcomeWindow().CheckForUpdatesAsync();
            return await CheckCloudLoginAsync();
        }

        /// <summary>
        /// SelectionChanged handler. If the base has no active tab yet, it adopts the header's
        /// selection. If the two differ, the header is moved to the base's tab and this pass
        /// returns early, because that selection change raises SelectionChanged again.
        /// </summary>
        protected override void OnWindowActivated(object sender, EventArgs e)
        {
            if (GetActiveTab() == null)
            {
                SetActiveTab(GetCurrentTab());
            }
            else if (GetActiveTab() != GetCurrentTab())
            {
                SetCurrentTab(GetActiveTab());
                return;
            }

            base.OnWindowActivated(sender, e);
        }

        /// <summary>
        /// async void, so exceptions after the first await are not returned to any caller. Every
        /// FindName result is dereferenced without a check, so a template missing any of these
        /// named parts throws here.
        /// </summary>
        private async void InitContent()
        {
            twoBrowserTilesDisplayPadding = 226;
            scroller =
                tabHeader.Template.FindName("horizontalScrollElement", tabHeader) as ScrollViewer;
            // Turns the vertical mouse wheel into horizontal scrolling: a delta of +120 moves the
            // offset 120 toward the start. Marking the event handled stops the default vertical
            // scroll.
            scroller.PreviewMouseWheel += (sender, args) =>
            {
                var viewer = (ScrollViewer)sender;
                viewer.ScrollToHorizontalOffset(viewer.HorizontalOffset - args.Delta);
                args.Handled = true;
            };

            toggleHubBrowserPage =
                tabHeader.Template.FindName("toggleHubBrowserPage", tabHeader) as TextBlock;
            toggleHubBrowserPage.MouseLeftButtonDown += OpenHub;
            toggleHubBrowserPage.Visibility = Visibility.Visible;

            toggleMainWindowSlicerView =
                tabHeader.Template.FindName("toggleMainWindowSlicerView",
                    tabHeader) as TextBlock;
            toggleMainWindowSlicerView.MouseLeftButtonDown += MainWindow_TogglePrinterTab;

            toggleStartPageBrowserTile =
                tabHeader.Template.FindName("toggleStartPageBrowserTile",
                    tabHeader) as TextBlock;
            toggleStartPageBrowserTile.MouseLeftButtonDown += HubBrowserPageEventHandler;

            toggleWebGlPageBrowserTile =
                tabHeader.Template.FindName("toggleWebGlPageBrowserTile",
                    tabHeader) as TextBlock;
            toggleWebGlPageBrowserTile.MouseLeftButtonDown += WebGlBrowserPageEventHandler;

            OnTabsReset();
            // The scroll columns live in the scroller's own template; when that grid or a named
            // column is absent, UpdateScrollColumns does nothing.
            var headerGrid = scroller.Template.FindName("baseHub", scroller) as Grid;
            slicerColumn = headerGrid != null
                ? headerGrid.ColumnDefinitions.FirstOrDefault(c => c.Name == "column0")
                : null;
            hubColumn = headerGrid != null
                ? headerGrid.ColumnDefinitions.FirstOrDefault(c => c.Name == "column1")
                : null;

            (tabHeader.Template.FindName("minimalizeAppBtn", tabHeader) as Button)
                .Click += TabVisibleSettingsChanges;

            toggleCloudRepositoryNotificationBtn =
                tabHeader.Template.FindName("toggleCloudRepositoryNotificationBtn",
                    tabHeader) as Button;

            // Each handler is combined with whatever delegate is already registered and written
            // back, so earlier subscribers keep running.
            appState.SetPercentChangedHandler(
                appState.GetPercentChangedHandler() + new EventHandler<int>(OnTabCountChanged));
            appState.SetErrorHandler(
                appState.GetErrorHandler() + new EventHandler<NameEventArgs>(ShowNotificationArgs));
            appState.SetClosedHandler(
                appState.GetClosedHandler() + new EventHandler(OnUpdateRequested));

            // The login screen is shown only when the cloud login check returns false.
            if (!await CheckUpdatesAndCloudLoginAsync())
            {
                await RefreshCloudStatusAsync();
            }

            // Runs again now that the toggles exist, so their visibility matches the stored
            // setting, then sizes the tabs with the 226 padding in effect.
            SetUseCloud(appState.GetUserSettings().UseCloud, false);
            OnTabsUpdated();
        }

        private void OpenHub(object sender, MouseButtonEventArgs e)
        {
            GoToHomeTab();
        }

        private void MainWindow_TogglePrinterTab(object sender, MouseButtonEventArgs e)
        {
            SelectLoginTab();
        }

        /// <summary>
        /// With a cloud token and internet access, it shows the update-required welcome view if an
        /// update is pending, otherwise the updates tab; without either, it shows the login view.
        /// </summary>
        private void HubBrowserPageEventHandler(object sender, MouseButtonEventArgs e)
        {
            if (HasCloudToken() && IsInternetAvailable())
            {
                if (GetWelcomeWindow().IsUpdateAvailable())
                {
                    _ = GetWelcomeWindow().ShowWelcomeScreenAsync(WelcomeScreenViews.InCloudNeedSolviTecUpdate);
                    return;
                }

                ShowUpdatesTab();
                return;
            }

            _ = GetWelcomeWindow().ShowWelcomeScreenAsync(WelcomeScreenViews.LogIn);
        }

        private void WebGlBrowserPageEventHandler(object sender, MouseButtonEventArgs e)
        {
            // Opens the active printer's manual address through OpenUrlInBrowser.
            OpenUrlInBrowser(appState.GetActivePrinter().GetStableManualUrl());
        }

        private void TabVisibleSettingsChanges(object sender, RoutedEventArgs e)
        {
            // Clicking this template button adds a new tab without activating it.
            AddNewTab(false, default);
        }

        /// <summary>
        /// Runs only for the hub browser. On a matching failed URL it shows the login view, unless
        /// the active browser's address contains the second fragment. With no active browser, ??
        /// true makes the condition false, so nothing is shown.
        /// </summary>
        private void BrowserOnLoadError(object sender, LoadErrorEventArgs args)
        {
            InvokeOnMainThread(() =>
            {
                if (args.FailedUrl.Contains("__unreadable_string_18102__"))
                {
                    if (!(((ScriptableBrowser)GetActiveBrowser())?.Address.Contains("__unreadable_string_18116__") ?? true))
                    {
                        _ = GetWelcomeWindow().ShowWelcomeScreenAsync(WelcomeScreenViews.LogIn);
                    }
                }
            });
        }
    }
}
