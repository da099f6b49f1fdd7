/*
 * Code-behind for the welcome area. It switches which child panel is visible and forwards login,
 * registration, cloud-preference and settings requests to the hosting MainWindow. CoreFlow is
 * resolved on Loaded by walking Parent from Grid to MainWindow, so every member that dereferences
 * CoreFlow depends on Loaded having fired. ShowView records the view, picks one of two layouts by
 * comparing element Names with the enum's text, then calls LoadModel on the matching element.
 * RunStartupFlowAsync uses the stored settings to choose between ManageType, TermsOfUse or hiding
 * the welcome screen.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ApiModels;
using SettingsStorage;
using App.State;
using App.Telemetry.Cloud;
using LoginTokens;
using Users;
using Cloud.Users;
using Launcher.Shell;
using ViewContracts;
using WebServices;

namespace Melvidor.SolviTecWinWpf.View;

public partial class WelcomeScreen
{
    /// <summary>
    /// Taken from the host view model in InitializeViewModel; it stays null until then, and null!
    /// only silences the nullability warning.
    /// </summary>
    private ISettingsSaver _eventAggregator = null!;
    /// <summary>
    /// Last view passed to ShowView; ShowWelcomeScreen resets it to None, and Window_GotFocus reads
    /// it to choose which editor receives focus.
    /// </summary>
    private Melvidor.SharedWin.Enums.WelcomeScreenViews _currentView;
    /// <summary>
    /// Read and written through GetKeyPressCount/SetKeyPressCount; Window_GotFocus resets it to
    /// zero when Tab focus lands on MainGrid.
    /// </summary>
    private int _returnLoadingCounter;
    private IApplicationContext _userSession = null!;
    /// <summary>
    /// Starts true; here it is only read and written through IsSessionActive/SetSessionActive.
    /// </summary>
    private bool _isLoaded = true;

    public WelcomeScreen()
    {
        InitializeComponent();
        // The parent chain exists only once the control is in the visual tree, so the host lookup
        // waits for Loaded.
        Loaded += WelcomeScreen_Loaded;
    }

    /// <summary>
    /// Null until InitializeViewModel runs, which is why later members dereference it with !.
    /// </summary>
    private MainWindow? CoreFlow { get; set; }

    public ISettingsSaver GetEventAggregator()
        => _eventAggregator;

    private void SetEventAggregator(ISettingsSaver value)
        => _eventAggregator = value;

    public Melvidor.SharedWin.Enums.WelcomeScreenViews GetCurrentView()
        => _currentView;

    public void SetCurrentView(Melvidor.SharedWin.Enums.WelcomeScreenViews value)
        => _currentView = value;

    public int GetKeyPressCount()
        => _returnLoadingCounter;

    public void SetKeyPressCount(int value)
        => _returnLoadingCounter = value;

    public IApplicationContext GetUserSession()
        => _userSession;

    public void SetUserSession(IApplicationContext value)
        => _userSession = value;

    public bool IsSessionActive()
        => _isLoaded;

    public void SetSessionActive(bool value)
        => _isLoaded = value;

    public void InitializeViewModel()
    {
        // Requires the direct parent to be a Grid inside a MainWindow; any other parent type
        // throws InvalidCastException, and a null Parent throws NullReferenceException.
        CoreFlow = (MainWindow)((Grid)Parent).Parent;
        SetEventAggregator(CoreFlow.ViewModel.GetSettingsSaver());
    }

    public void ShowWelcomeScreen()
    {
        // Asks the host to hide the welcome screen and records None, so Window_GotFocus will no
        // longer redirect focus.
        CoreFlow!.HideWelcomeScreen();
        SetCurrentView(Melvidor.SharedWin.Enums.WelcomeScreenViews.None);
    }

    public void ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews screen)
    {
        SetCurrentView(screen);
        // The enum name is compared with element Names, so e.g. WelcomeScreenViews.LogIn gives
        // "LogIn" and only shows the element whose Name is "LogIn".
        var key = screen.ToString();

        if (IsDifferentOrPrivacyScreens(key))
            ShowWelcomeScreenDormant(key);
        else
            ShowWelcomeScreenForm(key);

        // Runs after visibility is set; views with no mapped element, such as None, return null
        // and skip LoadModel.
        GetContentElementByScreenName(GetCurrentView())?.LoadModel();
    }

    private IWidthAwareModel? GetContentElementByScreenName(Melvidor.SharedWin.Enums.WelcomeScreenViews screenName)
    {
        return screenName switch
        {
            Melvidor.SharedWin.Enums.WelcomeScreenViews.InCloudNeedSolviTecUpdate => InCloudNeedSolviTecUpdate,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.LogIn => LogIn,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.ManageType => ManageType,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.RestorePassword => RestorePassword,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.NoInternetConnection => NoInternetConnection,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.RegistrationComplete => RegistrationComplete,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.Register => Register,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.TermsOfUse => TermsOfUse,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.TwoFactor => TwoFactor,
            Melvidor.SharedWin.Enums.WelcomeScreenViews.ConnectingToCloud => ConnectingToCloud,
            _ => null
        };
    }

    /// <summary>
    /// Form layout: of the eight form panels, only the one whose Name matches stays visible, and if
    /// none matches, all eight collapse while the backgrounds and marketing remain shown.
    /// </summary>
    private void ShowWelcomeScreenForm(string screenName)
    {
        NoInternetConnection.Visibility = BoolToVisibility(NoInternetConnection.Name == screenName);
        LogIn.Visibility = BoolToVisibility(LogIn.Name == screenName);
        RestorePassword.Visibility = BoolToVisibility(RestorePassword.Name == screenName);
        Register.Visibility = BoolToVisibility(Register.Name == screenName);
        RegistrationComplete.Visibility = BoolToVisibility(RegistrationComplete.Name == screenName);
        InCloudNeedSolviTecUpdate.Visibility = BoolToVisibility(InCloudNeedSolviTecUpdate.Name == screenName);
        TwoFactor.Visibility = BoolToVisibility(TwoFactor.Name == screenName);
        ConnectingToCloud.Visibility = BoolToVisibility(ConnectingToCloud.Name == screenName);
        FormBackground.Visibility = Visibility.Visible;
        MarketingBackground.Visibility = Visibility.Visible;
        ManageTypeBackground.Visibility = Visibility.Collapsed;
        TermsOfUseBackground.Visibility = Visibility.Collapsed;

        Marketing.Visibility = Visibility.Visible;
        ManageType.Visibility = Visibility.Collapsed;
        TermsOfUse.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Full-screen layout for ManageType or TermsOfUse; the eight form panels are not touched here,
    /// so they keep their previous visibility.
    /// </summary>
    private void ShowWelcomeScreenDormant(string screenName)
    {
        bool isManageType = screenName == ManageType.Name;
        bool isTermsOfUse = screenName == TermsOfUse.Name;
        FormBackground.Visibility = Visibility.Collapsed;
        MarketingBackground.Visibility = Visibility.Collapsed;
        Marketing.Visibility = Visibility.Collapsed;
        // The chained assignment gives each panel and its background the same value.
        ManageTypeBackground.Visibility = ManageType.Visibility = BoolToVisibility(isManageType);
        TermsOfUseBackground.Visibility = TermsOfUse.Visibility = BoolToVisibility(isTermsOfUse);
    }

    /// <summary>
    /// True only for ManageType and TermsOfUse, the two views that ShowView sends to
    /// ShowWelcomeScreenDormant.
    /// </summary>
    private bool IsDifferentOrPrivacyScreens(string screenName)
    {
        return screenName == ManageType.Name || screenName == TermsOfUse.Name;
    }

    private Visibility BoolToVisibility(bool value)
    {
        return value ? Visibility.Visible : Visibility.Collapsed;
    }

    private void Window_GotFocus(object sender, RoutedEventArgs e)
    {
        // Reacts only when focus lands on MainGrid itself while Tab is held down, not when it
        // lands on a child element.
        if ((e.Source as Grid)?.Name == MainGrid.Name && Keyboard.PrimaryDevice.IsKeyDown(Key.Tab))
        {
            SetKeyPressCount(0);

            // Only LogIn and Register move focus into a field; for any other view the event is
            // still marked handled.
            switch (GetCurrentView())
            {
                case Melvidor.SharedWin.Enums.WelcomeScreenViews.LogIn:
                    LogIn.Login.FocusEditor();
                    break;
                case Melvidor.SharedWin.Enums.WelcomeScreenViews.Register:
                    Register.FirstName.FocusEditor();
                    break;
            }

            e.Handled = true;
        }
    }

    #region Public methods for WelcomeScreen

    public string Translate(string key)
        => CoreFlow!.ViewModel.GetLocalization().Translate(key);

    /// <summary>
    /// Inverse of the stored DoNotShowManageType flag; RunStartupFlowAsync opens ManageType first
    /// when this is true.
    /// </summary>
    public bool ShouldShowManageType()
        => !CoreFlow!.ViewModel.GetUserSettings().DoNotShowManageType;

    /// <summary>
    /// useClient sets UseCloud and checkbox sets DoNotShowManageType, so (true, true) selects cloud
    /// and makes the next RunStartupFlowAsync skip ManageType; the settings are updated before
    /// AppSettings is persisted last.
    /// </summary>
    public void SaveCloudPreferences(bool useClient, bool checkbox)
    {
        CoreFlow!.ViewModel.GetUserSettings().DoNotShowManageType = checkbox;
        CoreFlow.ViewModel.GetUserSettings().UseCloud = useClient;
        CoreFlow.SetCloudMode(useClient);
        // Uses the saver taken in InitializeViewModel, which is null before Loaded.
        GetEventAggregator().Save(new CloudUsageReporter(useClient));
        CoreFlow.SaveSettings(CoreFlow.ViewModel.AppSettings);
    }

    public bool IsUsingCloud()
        => CoreFlow!.ViewModel.GetUserSettings().UseCloud;

    public async Task<ApiResponse<TokenInfo>> LogInAsync(string login, string password, bool rememberMe)
        => await CoreFlow!.SignInAsync(login, password, rememberMe);

    public async Task<ApiResponse<TokenInfo>> VerifyTwoFactorAsync(string sessionId, string token2fa, bool rememberMe)
        => await CoreFlow!.SignInWith2faAsync(sessionId, token2fa, rememberMe);

    public async Task<ResponseStatus2> ResendConfirmationEmail(string email)
        => await CoreFlow!.ResendConfirmationEmailAsync(email);

    public void LogOut()
        => CoreFlow!.ReloadShell();

    public async Task<ResponseStatus2> RegisterAsync(string email, string firstName, string lastName, bool terms, string password, string passwordConfirm)
    {
        // The password and its confirmation travel together in a nested PasswordForm; no
        // validation happens here.
        var request = new RegistrationRequest
        {
            Email = email,
            FirstName = firstName,
            LastName = lastName,
            Terms = terms,
            Passwords = new RegistrationRequest.PasswordForm
            {
                Password = password,
                PasswordConfirm = passwordConfirm
            }
        };

        return await CoreFlow!.RegisterAsync(request);
    }

    public async Task<ResponseStatus2> ValidateEmailAsync(string email)
        => await CoreFlow!.RestorePasswordAsync(email);

    /// <summary>
    /// Returns the host's privacy-policy check; RunStartupFlowAsync shows TermsOfUse when cloud is
    /// on and this is false.
    /// </summary>
    public async Task<bool> IsCloudAvailableAsync()
        => await CoreFlow!.IsPrivacyPolicyAcceptedAsync();

    /// <summary>
    /// Returns the host's IsUpdateAvailable result; nothing is read from storage here.
    /// </summary>
    public bool HasStoredCredentials()
        => CoreFlow!.IsUpdateAvailable();

    public void ClearStoredLogin()
        => CoreFlow!.OpenSettings();

    public async Task LoadAppSettingsAsync()
        => await CoreFlow!.WaitForPendingTasksAsync();

    public async Task<MessagePayload> LoadLanguagePackAsync(string language = "en")
        => await CoreFlow!.GetTranslationsAsync(language);

    /// <summary>
    /// UseShellExecute lets the operating system pick the handler for ResourceStrings.Text01; .NET
    /// Core defaults it to false.
    /// </summary>
    public void OpenWebsite()
        => System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(ResourceStrings.Text01) { UseShellExecute = true });

    /// <summary>
    /// As async void, callers cannot await it, so the chosen view may appear after the call
    /// returns. Example: DoNotShowManageType true, UseCloud true and policy not accepted leads to
    /// TermsOfUse.
    /// </summary>
    public async void RunStartupFlowAsync(int id = 0)
    {
        CoreFlow!.TabIndex = id;
        // Pushes both stored preferences to the shell controller before any view is chosen.
        CoreFlow.ShellController.SetUseCloud(CoreFlow.ViewModel.GetUserSettings().UseCloud, CoreFlow.ViewModel.GetUserSettings().DoNotShowManageType);

        if (ShouldShowManageType())
        {
            ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews.ManageType);
        }
        else
        {
            // Short-circuit evaluation means the awaited cloud check runs only when UseCloud is
            // true.
            if (IsUsingCloud() && !await IsCloudAvailableAsync())
            {
                ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews.TermsOfUse);
            }
            else
            {
                ShowWelcomeScreen();
            }
        }
    }

    public void ClearAppSettings()
        => CoreFlow!.UpdateToStable();

    /// <summary>
    /// Shows the connecting view for a cloud request; its cancel button stops that task.
    /// </summary>
    public void BeginTask(Melvidor.Threading.Enums.SolviTecTasks task)
    {
        // The task is set before ShowView, which then calls LoadModel on ConnectingToCloud.
        ConnectingToCloud.SetTask(task);
        ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews.ConnectingToCloud);
    }

    #endregion Public methods for WelcomeScreen

    #region Events

    internal void RaiseMenuClick()
    {
        // Takes index 5 of the host's left menu; a shorter menu throws
        // ArgumentOutOfRangeException, and a non-MenuItem item throws InvalidCastException.
        MenuItem mItem = (MenuItem)CoreFlow!.MenuLeft.Items[5];

        // Raises Click with the item as source, so its Click handlers run as they would for a user
        // click.
        RoutedEventArgs args = new(MenuItem.ClickEvent, mItem);
        mItem.RaiseEvent(args);
    }

    private void WelcomeScreen_Loaded(object sender, RoutedEventArgs e)
    {
        // This is the earliest point where the Parent chain needed by InitializeViewModel is
        // available.
        InitializeViewModel();
    }

    #endregion Events
}
