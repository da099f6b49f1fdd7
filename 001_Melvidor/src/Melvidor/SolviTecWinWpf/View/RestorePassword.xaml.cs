/*
 * Code-behind for the password-restore panel on the welcome screen. It binds translated labels,
 * enables the restore button only for a valid email, and sends the restore request through the
 * hosting WelcomeScreen. Keyboard focus is tracked by a counter kept on WelcomeScreen: Tab
 * advances it, Enter acts on it, and Refresh resets it to -1. SetContext runs on Loaded and must
 * come first, since most handlers go through WelcomeScreen.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Validation;
using ViewContracts;
using RestorePasswordTexts;
using Melvidor.SharedWin.Enums;
using Melvidor.Threading;
using Melvidor.Threading.Enums;

namespace Melvidor.SolviTecWinWpf.View;

public partial class RestorePassword : Border, IWidthAwareModel
{
  /// <summary>
  /// Set from the parent chain in SetContext and stays null until the panel is loaded.
  /// </summary>
  public WelcomeScreen WelcomeScreen { get; private set; } = null!;
  public bool IsFullWidth { get; set; } = false;

  public RestorePassword()
  {
    InitializeComponent();

    Loaded += (a, b) => SetContext();

    KeyDown += async (a, b) =>
    {
      if (b.Key == Key.Enter)
      {
        // Counter values map to focused controls: 0 is the editor, 1 the login button, 2 the
        // restore button and 3 the start-now label. After Refresh the counter is -1, which matches
        // no case, so Enter does nothing.
        switch (WelcomeScreen.GetKeyPressCount())
        {
          case 1:
            LogIn();
            break;
          case 3:
            StartNow();
            break;
          case 0:
          case 2:
            // TryRestorePassword checks that the button is enabled, so Enter with an invalid email
            // sends nothing.
            await TryRestorePassword();
            break;
        }

        b.Handled = true;
      }

      if (b.Key == Key.Tab)
      {
        TabNavigation();

        b.Handled = true;
      }
    };
  }

  private void TabNavigation()
  {
    WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);

    // Skips a disabled restore button: from 1, Tab gives 2 and then 3, so focus goes to the
    // start-now label.
    if (WelcomeScreen.GetKeyPressCount() == 2 && RestoreButton.IsEnabled == false)
    {
      WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);
    }

    // Wraps around: from 3, Tab gives 4, which resets to 0 and focuses the email editor.
    if (WelcomeScreen.GetKeyPressCount() > 3)
    {
      WelcomeScreen.SetKeyPressCount(0);
    }

    switch (WelcomeScreen.GetKeyPressCount())
    {
      case 0:
        Login.FocusEditor();
        break;
      case 1:
        LogInButton.Focus();
        break;
      case 2:
        RestoreButton.Focus();
        break;
      case 3:
        StartNowLabel.Focus();
        break;
    }
  }

  public void SetContext()
  {
    // Assumes the panel sits in a Grid whose parent is the WelcomeScreen; any other parent type
    // makes the cast throw.
    WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;

    if (WelcomeScreen != null)
    {
      LoadModel();

      WelcomeScreen.SetKeyPressCount(-1);

      // Queued at ContextIdle so focus is applied after pending layout work rather than during
      // Loaded.
      Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(delegate
      {
        FocusInit.Focus();
      }));
    }

    Refresh();
  }

  public void LoadModel()
  {
    DataContext = new RestorePasswordLabels(WelcomeScreen);
  }

  private void Refresh()
  {
    Login.ResetPlaceholder();
    RestoreButton.IsEnabled = false;
    SuccessMessage.Visibility = Visibility.Hidden;

    WelcomeScreen.SetKeyPressCount(-1);

    FocusInit.Focus();
  }

  private void StartNowAction(object sender, MouseButtonEventArgs e)
  {
    StartNow();
  }

  private void StartNow()
  {
    WelcomeScreen.ShowWelcomeScreen();

    Refresh();
  }

  private void LogInButtonAction(object sender, RoutedEventArgs e)
  {
    LogIn();
  }

  private void LogIn()
  {
    WelcomeScreen.ShowView(WelcomeScreenViews.LogIn);

    Refresh();
  }

  private void EmailValidation(object s, RoutedEventArgs e)
  {
    // Null clears the error state while the placeholder is shown; otherwise the error flag is the
    // inverse of email validity.
    Login.IsError = (Login.Text != Login.Placeholder) ? !InputValidator.IsValidEmail(Login.Text) : null;
  }

  private void Login_Changed(object s, TextChangedEventArgs e)
  {
    SuccessMessage.Visibility = Visibility.Hidden;

    // The handler may run before RestoreButton is assigned, so the null check avoids dereferencing
    // it.
    if (RestoreButton is not null)
    {
      RestoreButton.IsEnabled = InputValidator.IsValidEmail(Login.Text) && string.IsNullOrWhiteSpace(Login.Text) == false;
    }
  }

  private async Task TryRestorePassword()
  {
    if (RestoreButton.IsEnabled)
    {
      await RestorePasswordAction();
    }
  }

  private async void RestorePasswordAction(object sender, RoutedEventArgs e)
  {
    await RestorePasswordAction();
  }

  private async Task RestorePasswordAction()
  {
    // The session is marked inactive for the length of the request and reactivated once it
    // returns.
    WelcomeScreen.SetSessionActive(false);

    WelcomeScreen.GetUserSession().GetCurrentWindow().GetArchive().Stop(SolviTecTasks.InCloudRestorePassword);
    WelcomeScreen.BeginTask(SolviTecTasks.InCloudRestorePassword);
    var c = await WelcomeScreen.ValidateEmailAsync(Login.Text);

    WelcomeScreen.SetSessionActive(true);

    // Only a 502 code counts as lost connectivity; every other code shows the success message.
    if (c.Code == (int)HttpStatusCode.BadGateway)
    {
      WelcomeScreen.ShowView(WelcomeScreenViews.NoInternetConnection);
    }
    else
    {
      // Refresh hides SuccessMessage, so it must run before the message is made visible.
      Refresh();

      SuccessMessage.Visibility = Visibility.Visible;

      if (WelcomeScreen.GetCurrentView() != WelcomeScreenViews.RestorePassword)
      {
        WelcomeScreen.ShowView(WelcomeScreenViews.RestorePassword);
      }
    }
  }

  private void Login_GotFocus(object sender, RoutedEventArgs e)
  {
    // Sets the counter to 0, so Enter restores and Tab moves to the login button.
    WelcomeScreen.SetKeyPressCount(0);
  }
}
