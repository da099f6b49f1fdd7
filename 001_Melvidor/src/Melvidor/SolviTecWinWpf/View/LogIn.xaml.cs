/*
 * Drives the sign-in panel hosted inside a WelcomeScreen. Once loaded, it finds that host through
 * its parent grid, binds WelcomeScreenTexts as the data context and resets the inputs. Tab and
 * Enter work through a focus index stored on the WelcomeScreen, with 0 to 6 mapped onto the
 * panel's controls, and focus handlers keep that index in step with mouse clicks. The login button
 * is enabled only for a valid email and a non-placeholder password. A login runs through the host
 * and branches on the response: start the session, switch to two-factor, show the no-connection
 * view, or show an error with the support panel.
 */
using LoginTexts;
using CloudLoginReport;
using StringResources;
using Validation;
using ViewContracts;
using Melvidor.SharedWin.Enums;
using Melvidor.SolviTecWinWpf.CustomUIElements.Checkbox;
using Melvidor.SolviTecWinWpf.CustomUIElements.Input;
using Melvidor.SolviTecWinWpf.CustomUIElements.Password;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melvidor.SolviTecWinWpf.View;

public partial class LogIn : Border, IWidthAwareModel
{
    private WelcomeScreen? welcomeScreen;

    public WelcomeScreen? WelcomeScreen
    {
        get { return welcomeScreen; }
        private set { welcomeScreen = value; }
    }

    /// <summary>
    /// Placeholder text captured in SetContext; a password equal to it does not count as entered.
    /// </summary>
    private string? oldPasswordPlaceholder;
    private bool fullWidth = false;

    public LogIn()
    {
        InitializeComponent();

        Loaded += (_, _) => SetContext();
        KeyDown += OnKeyDown;
    }

    public bool IsFullWidth
    {
        get { return fullWidth; }
        set { fullWidth = value; }
    }

    public void SetContext()
    {
        // The panel must sit in a Grid whose parent is the WelcomeScreen; any other layout throws
        // an invalid cast here.
        WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;

        if (this.WelcomeScreen is not null)
        {
            LoadModel();
            this.oldPasswordPlaceholder = ((WelcomeScreenTexts)DataContext).PasswordPlaceholder;
            // -1 means no control is selected yet, so the first forward Tab lands on index 0, the
            // email field.
            this.WelcomeScreen.SetKeyPressCount(-1);
            // Deferred to ContextIdle so focus is set only after pending layout and rendering work
            // has run.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, () => FocusInit.Focus());
        }

        ResetPage();
    }

    public void LoadModel()
    {
        // Message 2694 is also the fallback error text used in the login handler.
        DataContext = new WelcomeScreenTexts(WelcomeScreen, StringTable.GetMessage(2694));
    }

    private void ResetPage()
    {
        Login.ResetPlaceholder();
        Password.ClearPassword();
        // Remember me is switched on again after every reset.
        RememberMe.IsChecked = true;
        SetLogInButtonState();
        ApplyToInfoPanel(false);
        // MaxHeight 0 collapses the resend link; only code 106 in the login handler reopens it.
        ResendLabel.MaxHeight = 0;
    }

    private void StartNowLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        StartNow();
    }

    private void StartNow()
    {
        ResetPage();
        WelcomeScreen!.ShowWelcomeScreen();
    }

    private async void OnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter)
        {
            await KeyPress();
            e.Handled = true;
        }

        if (e.Key == Key.Tab)
        {
            // WinForms ModifierKeys equals Shift only when Shift is the sole modifier held, so
            // Ctrl+Shift+Tab moves forward.
            MoveThroughControls(System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);
            e.Handled = true;
        }
    }

    private void EmailValidation(object s, RoutedEventArgs e)
    {
        // While the field still shows its placeholder the error flag is null (neutral); otherwise
        // it follows the email check.
        Login.IsError = Login.Text != Login.Placeholder ? !InputValidator.IsValidEmail(Login.Text) : null;
    }

    private void SetLogInButtonState()
    {
        if (LogInButton is not null)
        {
            // All three conditions must hold; whitespace-only text or the placeholder text leaves
            // the button disabled.
            LogInButton.IsEnabled =
            IsValidEmail() &&
            !string.IsNullOrWhiteSpace(Password.Password) &&
            Password.Password != this.oldPasswordPlaceholder;
        }
    }

    private bool IsValidEmail()
    {
        return InputValidator.IsValidEmail(Login.Text);
    }

    private void Login_Changed(object s, TextChangedEventArgs e)
    {
        SetLogInButtonState();
    }

    private void Password_Changed(object s, EventArgs e)
    {
        SetLogInButtonState();
    }

    private void ForgotPassword(object s, MouseButtonEventArgs e)
    {
        NavigateToRestorePasswordPanel();
        // Index 3 is the forgot-password position in the shared focus index.
        this.WelcomeScreen!.SetKeyPressCount(3);
    }

    private void RegisterButton_Click(object sender, RoutedEventArgs e)
    {
        // Clears the entered credentials before switching to registration.
        ResetPage();
        NavigateToRegisterPanel();
        e.Handled = true;
    }

    private void NavigateToRestorePasswordPanel()
    {
        this.WelcomeScreen!.ShowView(WelcomeScreenViews.RestorePassword);
    }

    private void NavigateToRegisterPanel()
    {
        this.WelcomeScreen!.ShowView(WelcomeScreenViews.Register);
    }

    private async Task KeyPress()
    {
        // Enter acts on the control at the shared index; 2 (remember me) and -1 do nothing, and 0,
        // 1 and 5 submit only when the button is enabled.
        switch (this.WelcomeScreen!.GetKeyPressCount())
        {
            case 3: NavigateToRestorePasswordPanel(); break;
            case 4: NavigateToRegisterPanel(); break;
            case 6: StartNow(); break;
            case 0:
            case 1:
            case 5:
                if (LogInButton.IsEnabled) await LogInButton_Click();
                break;
            default:
                break;
        }
    }

    private void MoveThroughControls(bool p2Back)
    {
        if (p2Back)
            this.WelcomeScreen!.SetKeyPressCount(this.WelcomeScreen.GetKeyPressCount() - 1);
        else
            this.WelcomeScreen!.SetKeyPressCount(this.WelcomeScreen.GetKeyPressCount() + 1);

        // Steps once more to skip the disabled login button: forward from 4 gives 5, then 6,
        // focusing Start now; backward from 6 gives 4.
        if (this.WelcomeScreen!.GetKeyPressCount() == 5 && !LogInButton.IsEnabled)
        {
            if (p2Back)
                this.WelcomeScreen!.SetKeyPressCount(this.WelcomeScreen.GetKeyPressCount() - 1);
            else
                this.WelcomeScreen!.SetKeyPressCount(this.WelcomeScreen.GetKeyPressCount() + 1);
        }

        // Wraps around: backward from 0 gives -1, which becomes 6, and forward from 6 gives 7,
        // which becomes 0.
        if (this.WelcomeScreen!.GetKeyPressCount() < 0)
            this.WelcomeScreen!.SetKeyPressCount(6);

        if (this.WelcomeScreen!.GetKeyPressCount() > 6)
            this.WelcomeScreen!.SetKeyPressCount(0);

        switch (this.WelcomeScreen!.GetKeyPressCount())
        {
            case 0: Login.FocusEditor(); break;
            case 1: Password.Focus(); break;
            case 2: RememberMe.Focus(); break;
            case 3: ForgotPasswordLabel.Focus(); break;
            case 4: RegisterButton.Focus(); break;
            case 5: LogInButton.Focus(); break;
            case 6: StartNowLabel.Focus(); break;
            default: break;
        }
    }

    private void Login_GotFocus(object sender, RoutedEventArgs e)
    {
        // Keeps the index in step when the user clicks into the email field.
        this.WelcomeScreen!.SetKeyPressCount(0);
    }

    private void Password_PasswordGotFocus(object sender, EventArgs e)
    {
        this.WelcomeScreen!.SetKeyPressCount(1);
    }

    private async void LogInButton_Click(object sender, RoutedEventArgs e)
    {
        await LogInButton_Click();
    }

    private async Task LogInButton_Click()
    {
        this.ResendLabel.MaxHeight = 0;

        // Disabled for the request. ResetPage or SetLogInButtonState re-evaluates it on every
        // outcome except code 502, which leaves it disabled.
        LogInButton.IsEnabled = false;
        this.WelcomeScreen!.SetSessionActive(false);
        // Any running InCloudLogin task is stopped before BeginTask starts it again.
        this.WelcomeScreen!.GetUserSession().GetCurrentWindow().GetArchive().Stop(Melvidor.Threading.Enums.SolviTecTasks.InCloudLogin);
        this.WelcomeScreen!.BeginTask(Melvidor.Threading.Enums.SolviTecTasks.InCloudLogin);
        var response = await this.WelcomeScreen!.LogInAsync(this.Login.Text, this.Password.Password, this.RememberMe.IsChecked);
        this.WelcomeScreen!.SetSessionActive(true);

        // An empty-entity status only resets the form, with no message.
        if (response.Status == "empty-entity")
        {
            this.ResetPage();
            return;
        }

        if (response.HasSucceeded())
        {
            this.WelcomeScreen!.GetEventAggregator().Save(new LoginCommand(this.Login.Text));
            this.ResetPage();
            // The startup flow is started with the id of the token's subject.
            this.WelcomeScreen!.RunStartupFlowAsync(response.Data!.GetTokenSubject().Id);
            return;
        }

        if (response.IsFailedStatus())
        {
            this.WelcomeScreen!.GetEventAggregator().Save(new LoginCommand(this.Login.Text));
            // The two-factor view receives the response's session id through SetUserEmail, plus
            // the remember-me choice, before it is shown.
            this.WelcomeScreen!.TwoFactor.SetUserEmail(response.Data!.SessionId);
            this.WelcomeScreen!.TwoFactor.RememberMe = this.RememberMe.IsChecked;
            this.ResetPage();
            this.WelcomeScreen!.ShowView(WelcomeScreenViews.TwoFactor);
            return;
        }

        string message;
        // Codes 100 and 102 share one message, 106 also reveals the resend link, 502 switches to
        // the no-connection view without further changes, and any other code falls back to message
        // 2694.
        switch (response.Code)
        {
            case 100:
            case 102:
                message = StringTable.GetMessage(16860);
                break;
            case 106:
                message = StringTable.GetMessage(16900);
                this.ResendLabel.MaxHeight = 1000;
                break;
            case 502:
                this.WelcomeScreen!.ShowView(WelcomeScreenViews.NoInternetConnection);
                return;
            default:
                message = StringTable.GetMessage(2694);
                break;
        }

        if (this.WelcomeScreen!.GetCurrentView() != WelcomeScreenViews.LogIn)
        {
            this.WelcomeScreen!.ShowView(WelcomeScreenViews.LogIn);
        }

        this.DataContext = new WelcomeScreenTexts(this.WelcomeScreen!, message);
        // Puts the index on the login button so Enter retries once the button is re-enabled.
        this.WelcomeScreen!.SetKeyPressCount(5);
        // Shows ErrorPanel and ContactSupport and hides InfoPanel; the password is kept, so the
        // button state is recomputed next.
        this.ApplyToInfoPanel(true);
        this.SetLogInButtonState();
    }

    private async void ResendLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        await this.WelcomeScreen!.ResendConfirmationEmail(this.Login.Text);
        // After resending, the info panel replaces the error panel and the resend link is
        // collapsed again.
        this.ApplyToErrorPanel();
        this.ResendLabel.MaxHeight = 0;
    }

    private void ApplyToInfoPanel(bool V = true)
    {
        InfoPanel.MaxHeight = 0;
        // 1000 acts as an unrestricted height, while 0 collapses the panel without removing it
        // from the tree.
        ErrorPanel.MaxHeight = V ? 1000 : 0;
        ContactSupport.MaxHeight = V ? 1000 : 0;
    }

    private void ApplyToErrorPanel(bool V = true)
    {
        ErrorPanel.MaxHeight = 0;
        InfoPanel.MaxHeight = V ? 1000 : 0;
        ContactSupport.MaxHeight = V ? 1000 : 0;
    }

    private void ContactSupportEmail_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Marked handled so the click does not bubble to parent handlers; the resource string is
        // then opened through the shell.
        e.Handled = true;
        Process.Start(new ProcessStartInfo(ResourceStrings.Text07) { UseShellExecute = true });
    }
}
