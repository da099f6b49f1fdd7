/*
 * Runs the launcher's main shell window in one of two modes, chosen in the constructor. In one, it
 * hands the queued launch files to a pipe and shuts the application down. In the other, it builds
 * the tabbed browser shell from services taken from the service provider. Most actions, such as
 * keyboard shortcuts, tab header clicks, sign-in, registration and update checks, are delegated to
 * the BrowserTabsControl held in ShellController. This class switches the layout between the
 * welcome screen and the tab area. OnApplyTemplate finishes the wiring that needs the templated
 * parts, and files received on the pipe server pool are loaded on the UI dispatcher one at a time.
 */
using TabControls;
using UserAccounts;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using Settings.Storage;
using NLog;
using SolviTecWinWpf.Splash;
using RegistrySettings;
using Melvidor.SharedWin.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Linq;
using CefSharp;
using Melvidor.API.Enums;
using Melvidor.Configuration;
using Melvidor.Notifications.Abstract;
using Melvidor.State.Implementations;
using Melvidor.SolviTecWinWpf.CustomUIElements.NotificationMenu;
using Melvidor.SolviTecWinWpf.CustomUIElements.UserMenu;
using Melvidor.SolviTecWinWpf.Enums;
using Melvidor.SolviTecWinWpf.Implementations.Controls;
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;
using ApiModels;
using App.State;
using Cloud.Users;
using Files.Queue;
using MainMenu;
using LoginTokens;
using PipeServerPooling;
using Launcher;
using StringResources;
using UpdateChecks;
using WebServices;
using Dialogs;

namespace Launcher.Shell
{
	/// <summary>
	/// Логика взаимодействия для MainWindow.xaml
	/// </summary>

	public partial class MainWindow : ShellWindow
	{
		/// <summary>
		/// Kept so services can be resolved after construction, for example the update checker and
		/// the TextPair options.
		/// </summary>
		private readonly IServiceProvider _serviceProvider;
		private readonly INotificationService _notificationService;
		private readonly ISettingsStore _settingsStore;

		/// <summary>
		/// Only its LoginState stream is used here, subscribed in OnApplyTemplate.
		/// </summary>
		public readonly IAccountService SessionState;
		public readonly IFileQueue LaunchArguments;
		public readonly IApplicationContext ViewModel;
		/// <summary>
		/// Created after ViewModel in the constructor, because it is given the view model, this
		/// window and the tab host.
		/// </summary>
		public readonly BrowserTabs.BrowserTabsControl ShellController;
		private readonly PipeServerPool _pipeServerPool;
		/// <summary>
		/// Serialises pipe callbacks in OnPipeMessageReceived.
		/// </summary>
		private readonly object lockObj = new object();
		/// <summary>
		/// Built from ShellController, so it must be created after it; it is initialised in
		/// OnApplyTemplate.
		/// </summary>
		public readonly MainMenuController ShortcutHandler;
		private SplashWindow _splashWindow;


		/// <summary>
		/// Product version of the entry assembly, compared with LatestVersion in IsUpdateAvailable.
		/// </summary>
		public string? AppVersion;
		/// <summary>
		/// Stays null until the first update check; after that it is a string, possibly empty, so
		/// ShowWelcomeScreenAsync checks only once.
		/// </summary>
		public string? LatestVersion;
		public bool IsBusy = false;


		/// <summary>
		/// Holds the splash window, which OnWindowClosing closes.
		/// </summary>
		public SplashWindow ActiveWindow
		{
			get => _splashWindow;
			set => _splashWindow = value;
		}

		readonly List<string> _filesToOpen;

		public virtual List<string> FilesToOpen => _filesToOpen;

		/// <summary>
		/// Hides the base TabIndex with `new` and forwards reads and writes to
		/// ViewModel.GetFontSize and SetFontSize.
		/// </summary>
		public new int TabIndex
		{
			get => ViewModel.GetFontSize();
			set => ViewModel.SetFontSize(value);
		}
		public MainWindow(bool useAppsManager, SplashWindow splashWindow, StartupEventArgs e, IServiceProvider serviceProvider, Logger log)
		{
			log.Info(LaunchControlStep.Stage_1);
			_serviceProvider = serviceProvider;
			log.Info(LaunchControlStep.Stage_2);

			ActiveWindow = splashWindow;

			_notificationService = _serviceProvider.GetRequiredService<INotificationService>();
			SessionState = serviceProvider.GetRequiredService<IAccountService>();
			_settingsStore = _serviceProvider.GetRequiredService<ISettingsStore>();
			LaunchArguments = _serviceProvider.GetRequiredService<IFileQueue>();
			log.Info(LaunchControlStep.Stage_3);
			_filesToOpen = LaunchArguments.FilesToOpen;
			log.Info(LaunchControlStep.Stage_4);
			
			// In this branch the window never initialises its UI, and the readonly fields assigned
			// later stay null.
			if (!useAppsManager)
			{
				// this piece of code is for using the program in append mode
				int repeat = 0;
				bool send = false;
				// Tries the pipe at most three times and sleeps one second after every attempt,
				// including a successful one. For example, if the pipe is missing at first and
				// available on the second try, the loop sends on that try and exits after about
				// two seconds.
				while (!send && repeat < 3)
					{

					if (PipeIpc.PipeClient.IsPipeAvailable())
					{
						PipeIpc.PipeClient.SendAll(FilesToOpen);
						send = true;
					}
					repeat++;
					Thread.Sleep(1000);
				}
				// Shuts down whether or not the files were sent.
				Application.Current.Shutdown();
				return;
			}

			// The pool is created before InitializeComponent, so its callback can fire before the
			// window is shown; OnPipeMessageReceived handles that through the dispatcher.
			_pipeServerPool = new PipeServerPool(OnPipeMessageReceived);
			log.Info(LaunchControlStep.Stage_5);
			InitializeComponent();
			AppVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
			log.Info(LaunchControlStep.Stage_6);

			Icon = new BitmapImage(new Uri(@"pack://application:,,,/Resources/Misc/SolviTecAppIcon.ico", UriKind.Absolute));
			log.Info(LaunchControlStep.Stage_7);
			// Reads a per-machine user id from the settings key. If the value is missing or empty,
			// a new GUID is written and flushed. When the key cannot be opened, a GUID is still
			// generated but not stored, so it differs on each start.
			RegistryKey? key = RegistryStore.OpenSettingsKey();
			var myValue = key?.GetValue("UserId")?.ToString();
			if (String.IsNullOrEmpty(myValue))
			{
				myValue = Guid.NewGuid().ToString();
				key?.SetValue("UserId", myValue);
				key?.Flush();
			}
			log.Info(LaunchControlStep.Stage_8);
			// Sets the default culture for threads created from now on, before the settings and
			// controllers are loaded.
			CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
			CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
			ViewModel =  serviceProvider.GetRequiredService<IApplicationContext>();
			ViewModel.LoadSettings();
			log.Info(LaunchControlStep.Stage_9);
			ShellController = new BrowserTabs.BrowserTabsControl(TabsDynamic, ViewModel, this, serviceProvider);
			log.Info(LaunchControlStep.Stage_10);
			ShortcutHandler = new MainMenuController(this, ShellController, Dispatcher, serviceProvider);
			log.Info(LaunchControlStep.Stage_11);
			Title = Assembly.GetEntryAssembly().GetName().Name;
			this.Closing += OnWindowClosing;
			this.SizeChanged += OnWindowSizeChanged;
			ViewModel.GetLocalization().AddLanguageChanged(Translations_OnTranslationsChanged);
			// Chains the first-language handler onto any loaded handler the view model already
			// has, rather than replacing it.
			ViewModel.SetLoadedHandler(ViewModel.GetLoadedHandler() + NotificationMenu_OnFirstLanguageEvent);
			Deactivated += MainWindow_OnDeactivated;
			Activated += MainWindow_OnActivated;
			WelcomeScreen.SetUserSession(ViewModel);
		}

		public async Task CheckForUpdatesAsync()
		{
			// Must run before IsUpdateAvailable, which reads LatestVersion; GetLatestVersionAsync
			// never returns null.
			LatestVersion = await GetLatestVersionAsync();
			WelcomeScreen.InCloudNeedSolviTecUpdate.SetVersion(LatestVersion);
			ViewModel.SetIsFirstRun(IsUpdateAvailable());
			ViewModel.SetTheme(LatestVersion);
		}

		private void Translations_OnTranslationsChanged(object? sender, EventArgs e)
		{
			ShellController.RunInBackground(ReloadTranslations);
		}

		private void NotificationMenu_OnFirstLanguageEvent(object sender, EventArgs e)
		{
			(NotificationMenu.Items[0] as NotificationMenuButton).ApplyTranslations();
		}

		public void OnWindowClosing(object sender, CancelEventArgs e)
		{
			// Closes the splash window even if the close is cancelled below.
			ActiveWindow?.Close();
			// If any tab is unsaved, the window is restored so it is visible, the tab area is
			// shown, and CloseAllTabs deals with the tabs while this close request is cancelled.
			// Pipe listening stops only on a close that gets past this check.
			if (ShellController.HasUnsavedTabs() || !ShellController.AreAllTabsSaved())
			{
				if (WindowState == WindowState.Minimized)
				{
					WindowState = WindowState.Normal;
					Focus();
				}
				HideWelcomeScreen();
				ShellController.CloseAllTabs(true, false);
				e.Cancel = true;
				return;
			}
			_pipeServerPool?.Stop();
			ShellController.DisposeNamedTabs();
		}

		
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			ShortcutHandler.Initialize();
			ShellController.RaiseStateChanged();
			// Repurposes the template's close button as a register button that opens the log-in
			// view.
			GetCloseButton().Content = ViewModel.GetLocalization().Translate("RegisterButton");
			GetCloseButton().Click += OnRegisterViewOpened;
			// Sizes the button to its translated text plus 35 pixels of padding. For example, text
			// measuring 60 pixels wide gives a button 95 pixels wide.
			System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(GetCloseButton().Content.ToString(), new System.Drawing.Font("Arial", 9.7f));
			GetCloseButton().Width = size.Width + 35;
			PreviewMouseMove += OnMainWindowMouseMove;
			// Subscribed last, after ShortcutHandler and the button are ready, because the handler
			// changes the button's width.
			SessionState.LoginState.Subscribe(OnLoginStateChanged);
		}

		public void ReloadShell()
		{
			ShellController.LogoutAsync();
		}

		private void OnCloseTabClick(object sender, EventArgs e)
		{
			ShellController.OnCloseTabClick(sender, e);
		}

		private void Window_KeyUp(object sender, KeyEventArgs args)
		{

		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs args)
		{
			// Escape focuses the browser and runs the script but is not marked handled, so the
			// checks below still see it.
			if (args.Key == Key.Escape)
			{
				ShellController.GetActiveBrowser().Focus();
				ShellController.TryRunScript("MAIN", "enter");
			}
			// Each listed key maps to a menu path of two entries. The shortcut acts only when
			// HandleQuickLinkShortcut sees Ctrl held without Alt; otherwise the key falls through
			// unhandled.
			switch (args.Key)
			{
				case Key.S:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1022), StringTable.GetMessage(1034));
					break;
				case Key.O:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1022), StringTable.GetMessage(1046));
					break;
				case Key.U:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1022), StringTable.GetMessage(1072));
					break;
				case Key.N:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1022), StringTable.GetMessage(1096));
					break;
				case Key.I:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1134));
					break;
				case Key.Q:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), "https://conference.example?utm_source=solvitec&utm_medium=app&utm_campaign=");
					break;
				case Key.W:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1184));
					break;
				case Key.E:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1196));
					break;
				case Key.R:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1210));
					break;
				case Key.F:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1226));
					break;
				case Key.L:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1252));
					break;
				case Key.B:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1296));
					break;
				case Key.T:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1314));
					break;
				case Key.H:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1328));
					break;
				case Key.M:
					args = HandleQuickLinkShortcut(args, StringTable.GetMessage(1120), StringTable.GetMessage(1350));
					break;
				case Key.Z:
					args = HandleQuickLinkShortcut(args, "HARDWARE_SOFTWARE", StringTable.GetMessage(1378));
					break;
				case Key.Y:
					args = HandleQuickLinkShortcut(args, "HARDWARE_SOFTWARE", StringTable.GetMessage(1390));
					break;
				case Key.NumPad0:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1414));
					break;
				case Key.Insert:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1444));
					break;
				case Key.NumPad8:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1464));
					break;
				case Key.NumPad4:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1474));
					break;
				case Key.NumPad5:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1486));
					break;
				case Key.NumPad6:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", "HARDWARE_SOFTWARE");
					break;
				case Key.NumPad2:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1500));
					break;
				case Key.NumPad7:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1516));
					break;
				case Key.NumPad9:
					args = HandleQuickLinkShortcut(args, "MAINTENANCE_PROCEDURES", StringTable.GetMessage(1528));
					break;
			}
			if (args.Handled)
			{
				return;
			}
			// Alt+F4 is swallowed here and calls OpenSettings instead of letting the system close
			// the window.
			if (args.Key == Key.F4 && (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
			{
				args.Handled = true;
				OpenSettings();
				return;
			}
			// Ctrl+Tab and Ctrl+Shift+Tab are consumed so the default focus and tab navigation
			// does not run.
			if (Keyboard.Modifiers == ModifierKeys.Control && args.Key == Key.Tab)
			{
				args.Handled = true;
			}
			if (Keyboard.Modifiers == (ModifierKeys.Shift | ModifierKeys.Control) && args.Key == Key.Tab)
			{
				args.Handled = true;

			}
			// These keys are forwarded to the page script only when the browser control does not
			// have focus and the welcome screen is hidden.
			if (!ShellController.GetActiveBrowser().Focused)
			{
				if (Keyboard.Modifiers == ModifierKeys.Control && args.Key == Key.A && WelcomeScreen.Visibility == Visibility.Hidden)
				{
					ShellController.TryRunScript("MAIN", "LEFT_ARROW");
					args.Handled = true;
				}
				if (Keyboard.Modifiers == ModifierKeys.Control && args.Key == Key.C && WelcomeScreen.Visibility == Visibility.Hidden)
				{
					ShellController.TryRunScript("MAIN", "RIGHT_ARROW");
					args.Handled = true;
				}

				if (Keyboard.Modifiers == ModifierKeys.Control && args.Key == Key.V && WelcomeScreen.Visibility == Visibility.Hidden)
				{
					ShellController.TryRunScript("MAIN", "SPACE_KEY");
					args.Handled = true;
				}

				if (args.Key == Key.Delete && WelcomeScreen.Visibility == Visibility.Hidden)
				{
					ShellController.TryRunScript("MAIN", "ASDF");
					args.Handled = true;
				}
			}
		}

		private KeyEventArgs HandleQuickLinkShortcut(KeyEventArgs args, string quickLink, string knowledge)
		{
			// Ctrl+Shift still counts, because only the Ctrl bit is required and only Alt is
			// excluded.
			if ((Keyboard.Modifiers & ModifierKeys.Control) != ModifierKeys.Control || (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
			{
				return args;
			}
			// When the current window is locked the event stays unhandled, so the checks in
			// Window_PreviewKeyDown after the switch still run.
			if (!ViewModel.GetCurrentWindow().GetIsLocked())
			{
				// Auto-repeat presses are marked handled but do not open the item again, so
				// holding the keys opens it once.
				if (!args.IsRepeat)
				{
					ShortcutHandler.InvokeMenuItem(new[] { quickLink, knowledge });
				}
				args.Handled = true;
			}
			return args;
		}

		public void OpenSettings()
		{
			// Closes every tab through the controller, the same call OnWindowClosing uses for
			// unsaved tabs.
			ShellController.CloseAllTabs(true, false);
		}

		public async Task ShowWelcomeScreenAsync(WelcomeScreenViews forcedView = WelcomeScreenViews.LogIn)
		{
			// Passing None hides the welcome screen instead of showing a view.
			if (forcedView == WelcomeScreenViews.None)
			{
				HideWelcomeScreen();
				return;
			}
			if (LatestVersion == null)
			{
				await CheckForUpdatesAsync();
			}
			// With no internet connection, the requested view is replaced by
			// InCloudNeedSolviTecUpdate.
			if (!ShellController.IsInternetAvailable())
			{
				forcedView = WelcomeScreenViews.InCloudNeedSolviTecUpdate;
			}
			// Collapses the menu bar to zero height, removes the top borders and hides the tab
			// host, which HideWelcomeScreen reverses.
			MainGrid.RowDefinitions.Clear();
			MenuBar.Height = new GridLength(0);
			TopBorder1.BorderThickness = new Thickness(0, 0, 0, 0);
			TopBorder2.BorderThickness = new Thickness(0, 0, 0, 0);
			TabsDynamic.Visibility = Visibility.Hidden;

			// Switches the view only when it differs, so the current view is not rebuilt.
			if (WelcomeScreen.GetCurrentView() != forcedView)
			{
				WelcomeScreen.ShowView(forcedView);
			}
			WelcomeScreen.Visibility = Visibility.Visible;
			WelcomeScreen.Opacity = 100;
		}

		public void HideWelcomeScreen()
		{
			MainGrid.RowDefinitions.Clear();
			// The 30 pixel menu height and 1 pixel top borders restore the layout that
			// ShowWelcomeScreenAsync collapsed.
			MenuBar.Height = new GridLength(30);
			TopBorder1.BorderThickness = new Thickness(0, 1, 0, 0);
			TopBorder2.BorderThickness = new Thickness(0, 1, 0, 0);
			TabsDynamic.Visibility = Visibility.Visible;
			WelcomeScreen.Visibility = Visibility.Hidden;
			WelcomeScreen.Opacity = 0;
		}

		/// <summary>
		/// This and the following account methods return whatever the controller gives back, with
		/// no handling of their own.
		/// </summary>
		public async Task<ApiResponse<TokenInfo>> SignInAsync(string login, string password, bool rememberMe)
		{
			return await ShellController.Login(login, password, rememberMe);
		}

		public async Task<ApiResponse<TokenInfo>> SignInWith2faAsync(string sessionId, string token2fa, bool rememberMe)
		{
			return await ShellController.Verify2faAsync(sessionId, token2fa, rememberMe);
		}

		public async Task<ResponseStatus2> RegisterAsync(Users.RegistrationRequest registerData)
		{
			return await ShellController.Register(registerData);
		}

		public async Task<ResponseStatus2> RestorePasswordAsync(string email)
		{
			return await ShellController.RestorePassword(email);
		}

		public async Task<ResponseStatus2> ResendConfirmationEmailAsync(string email)
		{
			return await ShellController.ResendConfirmationEmail(email);
		}
		public void SetCloudMode(bool useCloud)
		{
			ShellController.SetUseCloud(useCloud, false);
		}

		public bool IsCloudModeEnabled()
		{
			// Reads the stored user setting, not a flag kept by SetCloudMode.
			return ViewModel.GetUserSettings().UseCloud;
		}

		public async Task WaitForPendingTasksAsync()
		{
			// Only awaits the controller's cloud reconnection.
			await ShellController.ReconnectCloudAsync();
		}

		public async Task<MessagePayload> GetTranslationsAsync(string language = "en")
		{
			return await ShellController.GetTranslationsAsync(language);
		}

		public async Task<string> GetLatestVersionAsync()
		{
			// A null license yields an empty string, so the result is never null.
			return (await ShellController.GetLicenseAsync(false))?.Version ?? String.Empty;
		}

		public string T(string key)
		{
			// Returns an empty string when there is no view model or no translation.
			return ViewModel?.Translate(key) ?? string.Empty;
		}
		public bool IsUpdateAvailable()
		{
			int solvitec = PrintSettings.SofwareVersionStringToInt(AppVersion);
			int actual = PrintSettings.SofwareVersionStringToInt(LatestVersion);
			// Both version strings are turned into integers, and an update is reported only when
			// the running version is strictly lower.
			return solvitec < actual;
		}

		public async Task<bool> IsPrivacyPolicyAcceptedAsync()
		{
			var user = ShellController.GetCloudUser();
			var policyStatus = await ShellController.GetUserByEmailAsync(user.Email);
			// A null lookup result counts as accepted.
			return policyStatus == null || policyStatus.PrivacyPolicyDelivered;
		}

		public void UpdateToStable()
		{
			// Resolves the checker on each call, requests the stable update, then closes all tabs
			// through OpenSettings.
			_serviceProvider.GetRequiredService<IUpdateChecker>().Update(UpdateType.Stable);
			OpenSettings();
		}

		public void SaveSettings(AppSettings settings)
		{
			_settingsStore.Serialize(settings);
		}

		private void OnTabHeaderMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Walks from the clicked DockPanel through its templated parents to the owning tab
			// item. A left click selects that tab and a middle click closes it.
			if (sender is DockPanel dockPanel
				&& dockPanel.TemplatedParent is ContentPresenter presenter
				&& presenter.TemplatedParent is SharedTabItem tabItem)
			{
				switch (e.ChangedButton)
				{
					case MouseButton.Left:
						ShellController.SetCurrentTab(tabItem);
						break;
					case MouseButton.Middle:
						ShellController.CloseTab(tabItem);
						break;
				}
			}
			// The event is marked handled even when the parent chain does not match or another
			// button is pressed.
			e.Handled = true;
		}

		private void OnPipeMessageReceived(object sender, string args)
		{
			// Pipe callbacks can arrive on several pool threads. The lock and the synchronous
			// Dispatcher.Invoke make each file load and layout refresh finish on the UI thread
			// before the next one starts.
			lock (lockObj)
			{
				Dispatcher.Invoke(() =>
				{
					ShellController.LoadFile(args);
					ShellController.RefreshTabLayout();
				});
			}
		}

		private void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Recalculates the tab layout on every resize and matches the notification menu height
			// to the new window height.
			ShellController.RefreshTabLayout();
			ShellController.OnTabsUpdated();
			(NotificationMenu.Items[0] as NotificationMenuButton).SetMenuHeight(e.NewSize.Height);
		}

		private void MainWindow_OnDeactivated(object? sender, EventArgs e)
		{
			// Runs the same active-tab script as MainWindow_OnActivated with false; activation
			// passes true.
			ShellController.TryRunActiveScript(StringTable.GetMessage(1704), StringTable.GetMessage(1732), new object[] { StringTable.GetMessage(1754), false });
		}

		private void MainWindow_OnActivated(object? sender, EventArgs e)
		{
			ShellController.TryRunActiveScript(StringTable.GetMessage(1704), StringTable.GetMessage(1732), new object[] { StringTable.GetMessage(1754), true });
		}

		private void OnRegisterViewOpened(object sender, RoutedEventArgs e)
		{
			// The task is discarded; exceptions from it are not observed here.
			_ = ShowWelcomeScreenAsync(WelcomeScreenViews.LogIn);
		}

		private void OnMainWindowMouseMove(object sender, MouseEventArgs e)
		{
			// Works only while one of MenuLeft's top-level submenus is open.
			if (!MenuLeft.Items.OfType<MenuItem>().Any(x => x.IsSubmenuOpen))
			{
				return;
			}
			Point mousePosition = e.GetPosition(this);
			var dxDoubleClickHack = e.MouseDevice.DirectlyOver;

			// Focuses the browser when the pointer is in the top-left band, under 24 pixels high
			// and under 500 pixels wide, and not over text. For example, a pointer at (200, 10)
			// over a border focuses it, but one at (600, 10) does not.
			if (mousePosition.Y < 24 && mousePosition.X < 500 && dxDoubleClickHack is not TextBlock && dxDoubleClickHack is not Run)
			{
				ShellController.FocusActiveBrowser();
			}
		}

		/// <summary>
		/// Refreshes UI text before awaiting the language load, then updates the notification texts
		/// once the new language is available.
		/// </summary>
		private async void ReloadTranslations()
		{
			GetCloseButton().Content = ViewModel.GetLocalization().Translate("RegisterButton");
			ShellController.RefreshTabTitles();
			ShellController.CallServiceOnAllBrowsers("GoToVendorConferenceLink", "https://conference.example?utm_source=solvitec&utm_medium=app&utm_campaign=");
			ShellController.CallServiceOnAllBrowsers("WhatsNewButtonLink", "https://solvitec.example/whats-new/?utm_source=solvitec&utm_medium=win&utm_campaign=solvitec&utm_content=whtsNw");

			await ShellController.LoadLanguageAsync();
			_notificationService.ReloadTranslations();
			(NotificationMenu.Items[0] as NotificationMenuButton).ApplyTranslations();
		}

		private void OnLoginStateChanged(bool res)
		{
			ShellController.RunInBackground(async () =>
			{
				// On login, the user menu gets auto width, the register button is collapsed and
				// the profile is filled in if a cloud user exists. The unread count is read before
				// notifications are fetched, and the new-notification flag is raised only when
				// that count is above zero.
				if (res)
				{
					UserMenu.Width = double.NaN;
					GetCloseButton().Width = 0;
					var session = ShellController.GetCloudUser();
					if (session != null)
					{
						var versionFeature = _serviceProvider.GetRequiredService<IOptions<TextPair>>();
						(UserMenu.Items[0] as UserMenuButton).SetUserProfile(session, versionFeature.Value.GetSecondText(), this);
					}
					await ShellController.LoadLanguageAsync();
					int count = await _notificationService.GetUnreadNotificationsCount();
					await _notificationService.GetNotifications();
					if (count > 0)
					{
						_notificationService.IsNewNotification.OnNext(true);
					}
				}
				else
				{
					// On logout, the layout is reversed, remote notifications are cleared and the
					// new-notification flag is reset.
					UserMenu.Width = 0;
					GetCloseButton().Width = double.NaN;
					_notificationService.ClearRemoteNotifications();
					_notificationService.IsNewNotification.OnNext(false);
				}
			});
		}
	}

}
