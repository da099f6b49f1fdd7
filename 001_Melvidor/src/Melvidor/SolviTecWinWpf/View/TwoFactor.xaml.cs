/*
 * Code-behind for a two-factor code entry view that sits in a Grid inside a WelcomeScreen and
 * sends the entered code to it for verification. On load it finds that WelcomeScreen, binds
 * translated texts and resets the focus position. Tab and Enter use a focus index stored on the
 * WelcomeScreen, where 0 is the code editor, 1 the back button, 2 the confirm button and 3 the
 * start-now label. ConfirmCode blocks input while the async check runs. It then handles four
 * outcomes: success, an "empty-entity" status, a 502 code, or any other failure, which counts
 * toward a lockout.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Melvidor.SharedWin.Enums;
using Melvidor.Threading.Enums;
using Melvidor.SolviTecWinWpf.CustomUIElements.Input;
using ViewContracts;
using ViewModels;

namespace Melvidor.SolviTecWinWpf.View
{
  public partial class TwoFactor : Border, IWidthAwareModel
  {
    private WelcomeScreen _welcomeScreen;

    private bool _rememberMe = false;
    private string _email;
    /// <summary>
    /// Failures since the last ClearErrorMessages, capped at 5 before the lockout branch runs.
    /// </summary>
    private int _errorCount = 0;
    private bool _isFullWidth = false;

    public WelcomeScreen WelcomeScreen { get => _welcomeScreen; private set => _welcomeScreen = value; }
    
    public bool RememberMe { get => _rememberMe; set => _rememberMe = value; }

    public string GetUserEmail() => _email;
    public void SetUserEmail(string email) => _email = email;

    private int GetErrorCount() => _errorCount;
    private void SetErrorCount(int n) => _errorCount = n;
    
    public TwoFactor()
    {
      InitializeComponent();

      Loaded += (s, e) => SetContext();
      KeyDown += async (a, e) =>
      {
        if (e.Key == Key.Enter)
        {
          await ProcessReturnKey();
          e.Handled = true;
        }

        if (e.Key == Key.Tab)
        {
          GoNext();
          e.Handled = true;
        }
      };
    }

    /// <summary>
    /// Enter acts on whatever the focus index points at; the initial -1 falls to default and does
    /// nothing.
    /// </summary>
    private async Task ProcessReturnKey()
    {
      switch (WelcomeScreen.GetKeyPressCount())
      {
        case 0:
        case 2:
          if (ConfirmCodeButton.IsEnabled)
            await ConfirmCode();
          break;
        case 1:
          Back();
          break;
        case 3:
          StartNow();
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Advances the focus index, for example 1 goes to 2, or to 3 when confirm is disabled; 3 goes
    /// to 4, which wraps to 0. From the initial -1 the first Tab lands on 0.
    /// </summary>
    private void GoNext()
    {
      WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);

      if (WelcomeScreen.GetKeyPressCount() == 2 && !ConfirmCodeButton.IsEnabled) 
        WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);

      if (WelcomeScreen.GetKeyPressCount() > 3) 
        WelcomeScreen.SetKeyPressCount(0);

      switch (WelcomeScreen.GetKeyPressCount())
      {
        case 0:
          Code.FocusEditor();
          break;
        case 1:
          BackButton.Focus();
          break;
        case 2:
          ConfirmCodeButton.Focus();
          break;
        case 3:
          StartNowLabel.Focus();
          break;
        default:
          break;
      }
    }

    private async void ConfirmCodeButton_OnClick(object sender, RoutedEventArgs e) =>
      await ConfirmCode();

    /// <summary>
    /// Confirm and the session flag stay off while verification is awaited, so a second Enter or
    /// click can't start another request.
    /// </summary>
    private async Task ConfirmCode()
    {
      ConfirmCodeButton.IsEnabled = false;
      WelcomeScreen.SetSessionActive(false);

      WelcomeScreen.GetUserSession()
                   .GetCurrentWindow()
                   .GetArchive()
                   .Stop(SolviTecTasks.InCloud2fa);

      WelcomeScreen.BeginTask(SolviTecTasks.InCloud2fa);

      var response = await WelcomeScreen.VerifyTwoFactorAsync(GetUserEmail(), Code.Text, RememberMe);

      // Re-enabled on every result; the lockout branch below may disable it again.
      ConfirmCodeButton.IsEnabled = true;
      WelcomeScreen.SetSessionActive(true);

      if (response.HasSucceeded())
      {
        ClearErrorMessages();

        if (WelcomeScreen.GetCurrentView() != WelcomeScreenViews.TwoFactor)
          WelcomeScreen.ShowView(WelcomeScreenViews.TwoFactor);

        return;
      }

      // Forgets the stored email and remember-me choice and restarts the startup flow from 0.
      if (response.Status == "empty-entity")
      {
        SetUserEmail(null);
        RememberMe = false;

        ClearErrorMessages();
        WelcomeScreen.RunStartupFlowAsync(0);

        return;
      }

      if (response.Code == 502)
      {
        WelcomeScreen.ShowView(WelcomeScreenViews.NoInternetConnection);

        return;
      }

      ErrorPanel.Visibility = Visibility.Visible;

      // Failures one to five show the normal error and raise the count to 5; the sixth disables
      // code entry and confirm until ClearErrorMessages resets it.
      if (GetErrorCount() < 5)
      {
        SetErrorCount(GetErrorCount() + 1);
        ErrorLabel.Text = WelcomeScreen.Translate("TwoFactor_ErrorLabel");
      }
      else
      {
        ConfirmCodeButton.IsEnabled = false;
        Code.IsEnabled = false;
        ErrorLabel.Text = WelcomeScreen.Translate("TwoFactor_ErrorLabel_Max");
      }

      Code.ResetPlaceholder();
      Code.FocusEditor();

      if (WelcomeScreen.GetCurrentView() != WelcomeScreenViews.TwoFactor)
        WelcomeScreen.ShowView(WelcomeScreenViews.TwoFactor);
    }

    private void Code_Changed(object s, TextChangedEventArgs e)
    {
      // TextChanged can fire while InitializeComponent is still loading the XAML, before the named
      // button field is assigned.
      if (ConfirmCodeButton is null) return;

      ConfirmCodeButton.IsEnabled = (Code.Text.Length > 0) && WelcomeScreen.IsSessionActive();
    }

    /// <summary>
    /// Also leaves confirm disabled until Code_Changed sees text again.
    /// </summary>
    private void ClearErrorMessages()
    {
      Code.ResetPlaceholder();
      ErrorPanel.Visibility = Visibility.Hidden;
      ConfirmCodeButton.IsEnabled = false;
      Code.IsEnabled = true;
      SetErrorCount(0);
    }
    private void StartNow()
    {
      WelcomeScreen.ShowWelcomeScreen();
      ClearErrorMessages();
    }

    private void BackButton_OnClick(object sender, RoutedEventArgs e) => Back();
    private void Back()
    {
      WelcomeScreen.ShowView(WelcomeScreenViews.LogIn);
      ClearErrorMessages();
    }

    public void SetContext()
    {
      // Assumes the view is hosted directly in a Grid whose parent is the WelcomeScreen.
      WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;

      if (WelcomeScreen != null)
      {
        LoadModel();
        WelcomeScreen.SetKeyPressCount(-1);
        // ContextIdle runs the focus call after pending layout and input work, when the element
        // can take focus.
        Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() => FocusInit.Focus()));
      }

      ClearErrorMessages();
    }

    private void StartNowLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => StartNow();

    /// <summary>
    /// Keeps the focus index in step when the editor is focused by mouse or code rather than Tab.
    /// </summary>
    private void Code_GotFocus(object s, RoutedEventArgs e) =>
      WelcomeScreen.SetKeyPressCount(0);

    public bool IsFullWidth { get => _isFullWidth; set => _isFullWidth = value; }

    public void LoadModel() =>
      DataContext = new WelcomeScreenTexts(WelcomeScreen);
  }
}
