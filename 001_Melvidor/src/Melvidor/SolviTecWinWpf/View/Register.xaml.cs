/*
 * The Register view collects first name, last name, email, a password with its confirmation and a
 * privacy checkbox, and enables the register button only when every input is valid. On Loaded,
 * SetContext finds the host WelcomeScreen through the parent Grid, binds a fresh text model, reads
 * translated error strings and resets the keyboard position. The change handlers update one
 * boolean flag per input and then call SetRegisterButtonState. Tab and Enter use a counter stored
 * on WelcomeScreen, read as a FocusedItems position, to move focus or run the focused element's
 * action. Registration awaits WelcomeScreen.RegisterAsync, then clears the form, shows completion,
 * marks the email as taken or switches to the no-connection view.
 */
using System;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Melvidor.SolviTecWinWpf.View;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows;
using System.Threading.Tasks;
using System.Windows.Threading;
using Melvidor.SharedWin;
using Melvidor.SharedWin.Enums;
using Melvidor.SolviTecWinWpf.CustomUIElements.Password;
using Melvidor.Threading.Enums;
using ViewContracts;
using Validation;
using RegistrationForms;
using ThreadingTasks = System.Threading.Tasks;

namespace Melvidor.SolviTecWinWpf.View
{
    /// <summary>
    /// Interaction logic for Register.xaml
    /// </summary>
    public partial class Register : Border, IWidthAwareModel
    {
        #region Fields
        /// <summary>
        /// Host view, set by SetContext. The key, click and focus handlers call into it without a
        /// null check, so they rely on Loaded having run first.
        /// </summary>
        private WelcomeScreen welcomeScreenView;

        /// <summary>
        /// Translated messages are loaded once in SetContext and shown by PasswordMatch when focus
        /// leaves a password box.
        /// </summary>
        private string txtPasswordLengthError;
        private string txtPasswordError;

        /// <summary>
        /// One validity flag per input. SetRegisterButtonState ANDs all four flags with the
        /// checkbox, so a single false flag disables the button.
        /// </summary>
        private bool firstNameState;
        private bool lastNameState;
        private bool emailState;
        private bool passwordsMatch;
        /// <summary>
        /// Bound as DataContext; its placeholder texts are compared with typed values so that
        /// placeholder text counts as empty input.
        /// </summary>
        RegistrationTexts _model;

        /// <summary>
        /// Values are Tab-order positions, and the counter kept on WelcomeScreen holds one of them
        /// as an int. Default is -1, so the first Tab press adds one and lands on FirstName (0).
        /// </summary>
        private enum FocusedItems
        {
            Default = -1,
            FirstName = 0,
            LastName = 1,
            Email = 2,
            Password = 3,
            ConfirmPassword = 4,
            PrivacyPolicy = 5,
            LogInButton = 6,
            RegisterButton = 7,
            StartNow = 8
        }
        #endregion

        #region Properties
        public WelcomeScreen WelcomeScreen
        {
            get { return welcomeScreenView; }
            private set
            {
                welcomeScreenView = value;
            }
        }

        #endregion
        #region Constructor
        
        /// <summary>
        /// SetContext is deferred to Loaded because Parent is still null inside the constructor,
        /// before the control is placed in the visual tree.
        /// </summary>
        public Register()
        {
            InitializeComponent();

            this.Loaded += OnLoaded;


            this.KeyDown += new KeyEventHandler(Register_KeyDown);
            
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SetContext();
        }

        /// <summary>
        /// Setting Handled on Tab suppresses WPF's built-in focus traversal, so only
        /// SelectFocusBorderElement decides the next element.
        /// </summary>
        private async void Register_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Enter)
            {
                await ExecuteFocusedAction();
                e.Handled = true;
            }
            else if( e.Key == Key.Tab)
            {
                SelectFocusBorderElement();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Chooses the action from the counter. PrivacyPolicy and Default have no case, so Enter
        /// does nothing there. Every text box and the register button submit, but only while the
        /// button is enabled, which means the form is valid.
        /// </summary>
        private async Task ExecuteFocusedAction()
        {
            switch (WelcomeScreen.GetKeyPressCount())
            {
                case (int)FocusedItems.LogInButton:
                    LoginToSolvitec();
                    break;
                case (int)FocusedItems.StartNow:
                    StartNow();
                    break;
                case (int)FocusedItems.FirstName:
                case (int)FocusedItems.LastName:
                case (int)FocusedItems.Email:
                case (int)FocusedItems.Password:
                case (int)FocusedItems.ConfirmPassword:
                case (int)FocusedItems.RegisterButton:
                    if (RegisterButton.IsEnabled)
                    {
                        await RegisterIntoSolvitec();
                    }
                    break;
            }
        }

        /// <summary>
        /// Advances the counter by one, skips RegisterButton while it is disabled, and wraps past
        /// StartNow back to FirstName. For example, from 6 (LogInButton) with the button disabled
        /// the counter goes 7, then 8, and StartNow gets focus. From 8 it becomes 9, which is past
        /// StartNow, so it resets to 0 and FirstName gets focus.
        /// </summary>
        private void SelectFocusBorderElement()
        {
            WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);
            if (WelcomeScreen.GetKeyPressCount() == (int)FocusedItems.RegisterButton)
            {
                if (!RegisterButton.IsEnabled)
                {
                    WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);
                }
            }
            if (WelcomeScreen.GetKeyPressCount() > (int)FocusedItems.StartNow)
            {
                WelcomeScreen.SetKeyPressCount((int)FocusedItems.FirstName);
            }
            switch (WelcomeScreen.GetKeyPressCount())
            {
                case (int)FocusedItems.FirstName:
                    FirstName.FocusEditor();
                    break;
                case (int)FocusedItems.LastName:
                    LastName.FocusEditor();
                    break;
                case (int)FocusedItems.Email:
                    Email.FocusEditor();
                    break;
                case (int)FocusedItems.Password:
                    Password.Focus();
                    break;
                case (int)FocusedItems.ConfirmPassword:
                    ConfirmPassword.Focus();
                    break;
                case (int)FocusedItems.PrivacyPolicy:
                    PrivacyPolicy.Focus();
                    break;
                case (int)FocusedItems.LogInButton:
                    LogInButton.Focus();
                    break;
                case (int)FocusedItems.RegisterButton:
                    RegisterButton.Focus();
                    break;
                case (int)FocusedItems.StartNow:
                    StartNowLabel.Focus();
                    break;
            }
        }

        public bool IsFullWidth { get; set; }
        #endregion

        #region Locale
        public void SetContext()
        {
            // Direct casts assume this control sits in a Grid whose parent is the WelcomeScreen;
            // any other arrangement throws InvalidCastException.
            WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;
            if (WelcomeScreen != null)
            {
                LoadModel();
                txtPasswordLengthError = WelcomeScreen.Translate("WS_Password_Length_Error");
                txtPasswordError = WelcomeScreen.Translate("WS_Password_Mismatch");
                // Resetting to Default makes the next Tab start at the first field, whatever
                // position an earlier visit left on the shared counter.
                WelcomeScreen.SetKeyPressCount((int)FocusedItems.Default);
                // ContextIdle priority runs the focus call after the loading and layout work
                // queued at higher priorities has finished.
                this.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, (Action)(() => FocusInit.Focus()));//Required to focus textBox
            }
            
            // Runs even when no host was found, because it touches only this view's own controls.
            CleanupFields();
        }
        /// <summary>
        /// Replaces the model and the DataContext on every load, so bindings and placeholder checks
        /// use the same new instance.
        /// </summary>
        public void LoadModel()
        {
            _model = new RegistrationTexts(WelcomeScreen);
            this.DataContext = _model;
        }
        #endregion

        #region Methods
        private void CleanupFields()
        {
            FirstName.ResetPlaceholder();
            LastName.ResetPlaceholder();
            Email.ResetPlaceholder();
            Password.Clear();
            ConfirmPassword.Clear();

            PrivacyPolicy.IsChecked = false;

            PasswordErrorLabel.Content = string.Empty;
            PasswordErrorLabel.Visibility = Visibility.Hidden;

            // The button state is recomputed from the flags after the inputs are reset.
            SetRegisterButtonState();
        }

        private void StartNowTap(object sender, MouseButtonEventArgs e)
        {
            StartNow();
        }

        private void StartNow()
        {
            CleanupFields();
            WelcomeScreen.ShowWelcomeScreen();
        }

        private void LoginToSolvitec()
        {
            CleanupFields();
            WelcomeScreen.ShowView(WelcomeScreenViews.LogIn);
        }

        private void LogIn_Click(object sender, RoutedEventArgs e)
        {
            LoginToSolvitec();
            e.Handled = true;
        }

        private void EmailValidation(object s, RoutedEventArgs e)
        {
            // IsError is nullable. Text equal to the placeholder gives null, a neutral state with
            // no error shown. Any other text gives true when the validator rejects it.
            Email.IsError = Email.Text == Email.Placeholder ? null : !InputValidator.IsValidEmail(Email.Text);
        }

        private async Task RegisterIntoSolvitec()
        {
            // The session is inactive while the request runs and is reactivated once it returns.
            // Any running InCloudRegister archive task is stopped before a new one begins.
            WelcomeScreen.SetSessionActive(false);
            WelcomeScreen.GetUserSession().GetCurrentWindow().GetArchive().Stop(SolviTecTasks.InCloudRegister);
            WelcomeScreen.BeginTask(SolviTecTasks.InCloudRegister);
            var response = await WelcomeScreen.RegisterAsync(Email.Text, FirstName.Text, LastName.Text, PrivacyPolicy.IsChecked, Password.Password, ConfirmPassword.Password);
            WelcomeScreen.SetSessionActive(true);
            // A Connected message clears the form and leaves the current view unchanged.
            if (response.GetMessage() == Strings.Connected)
            {
                CleanupFields();
            }
            else
            {
                if (response.GetIsSuccess())
                {
                    WelcomeScreen.ShowView(WelcomeScreenViews.RegistrationComplete);
                    CleanupFields();
                }
                else
                {
                    switch (response.Code)
                    {
                        // For an unsuccessful response, codes 200 and 206 mean the email is
                        // already taken. The email flag drops to false, which keeps the button
                        // disabled until the email text changes and passes validation again.
                        case 200:
                        case 206:
                            emailState = false;
                            Email.IsError = !emailState;
                            Email.ErrorLabel = WelcomeScreen.Translate("WS_Email_Taken_Error");
                            break;
                        // Returns early, so the view check below does not replace the
                        // no-connection view.
                        case 502:
                            WelcomeScreen.ShowView(WelcomeScreenViews.NoInternetConnection);
                            return;
                    }
                }
               
                // After the remaining branches, the Register view is shown again if some other
                // view is current.
                if (WelcomeScreen.GetCurrentView() != WelcomeScreenViews.Register)
                {
                    WelcomeScreen.ShowView(WelcomeScreenViews.Register);
                }
            }
        }

        private void SetRegisterButtonState()
        {
            // RegisterButton can still be null when a change handler fires while
            // InitializeComponent is building the tree.
            if (RegisterButton != null)
            {
                // IsChecked is bool?, so comparing with true treats an indeterminate (null) state
                // as unchecked.
                RegisterButton.IsEnabled = firstNameState && lastNameState && emailState && passwordsMatch && PrivacyPolicy.IsChecked == true;
            }
        }

        private async void Register_Click(object s, RoutedEventArgs e)
        {
            await RegisterIntoSolvitec();
        }
        #region Textboxes

        //Firstname
        private void FirstName_Changed(object s, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Text that equals the placeholder counts as missing, just like empty text.
            firstNameState = !String.IsNullOrEmpty(FirstName.Text) && FirstName.Text != _model.FirstNamePlaceholder;
            SetRegisterButtonState();
        }

        //LastName
        private void LastName_Changed(object s, System.Windows.Controls.TextChangedEventArgs e)
        {
            lastNameState = !String.IsNullOrEmpty(LastName.Text) && LastName.Text != _model.LastNamePlaceholder;
            SetRegisterButtonState();
        }


        //Email 
        private void Email_Changed(object s, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Only the label text is prepared here. Email.IsError itself is set in EmailValidation
            // and RegisterIntoSolvitec.
            emailState = InputValidator.IsValidEmail(Email.Text);
            if(!emailState)
            {
                Email.ErrorLabel = WelcomeScreen.Translate("WS_Login_Error_Message");
            }
            SetRegisterButtonState();
        }

        #endregion

        /// <summary>
        /// Typing (onLostFocus false) updates only passwordsMatch and the button. Leaving a box
        /// (true) also updates the red borders and the shared error label. Placeholder or empty
        /// passwords give no error. A password that fails the pattern shows the length error. For a
        /// valid password, an equal confirmation sets the flag to true, and a different real
        /// confirmation marks both boxes. For example, "Abc12345!" with confirmation "Abc1234"
        /// shows the mismatch label on blur, and the flag stays false.
        /// </summary>
        private void PasswordMatch(object sender, bool onLostFocus)
        {
            if (onLostFocus)
            {
                // Clearing the borders first means a blur never leaves stale error marks from an
                // earlier check.
                Password.IsError = false;
                ConfirmPassword.IsError = false;
            }

            if (Password.Password != _model.PasswordPlaceholder && !String.IsNullOrEmpty(Password.Password))
            {
                if (InputValidator.MatchesPattern(Password.Password))
                {
                    if (Password.Password == ConfirmPassword.Password)
                    {
                        if (onLostFocus)
                        {
                            PasswordErrorLabel.Content = string.Empty;
                            PasswordErrorLabel.Visibility = Visibility.Hidden;
                        }

                        passwordsMatch = true;
                    }
                    else if (ConfirmPassword.Password != _model.GetConfirmPassword() && !String.IsNullOrEmpty(ConfirmPassword.Password))
                    {
                        if (onLostFocus)
                        {
                            Password.IsError = true;
                            ConfirmPassword.IsError = true;
                            PasswordErrorLabel.Content = txtPasswordError;
                            PasswordErrorLabel.Visibility = Visibility.Visible;
                        }
                        passwordsMatch = false;
                    }
                    else if (sender is FormPassword fp && fp.Name == ConfirmPassword.Name && !String.IsNullOrEmpty(ConfirmPassword.Password))
                    {
                        if (onLostFocus)
                        {
                            PasswordErrorLabel.Content = txtPasswordError;
                            PasswordErrorLabel.Visibility = Visibility.Visible;
                        }
                        passwordsMatch = false;
                    }
                    else
                    {
                        // The confirmation is empty, or it still holds the GetConfirmPassword
                        // value while the password box raised the event. No message is shown, but
                        // the button stays disabled.
                        if (onLostFocus)
                        {
                            PasswordErrorLabel.Content = string.Empty;
                            PasswordErrorLabel.Visibility = Visibility.Hidden;
                        }
                        passwordsMatch = false;
                    }
                }
                else 
                {
                    if (onLostFocus)
                    {
                        Password.IsError = true;
                        PasswordErrorLabel.Content = txtPasswordLengthError;
                        PasswordErrorLabel.Visibility = Visibility.Visible;
                    }
                    passwordsMatch = false;
                }
            }
            else
            {
                if (onLostFocus)
                {
                    Password.IsError = false;
                    ConfirmPassword.IsError = false;
                    PasswordErrorLabel.Content = string.Empty;
                    PasswordErrorLabel.Visibility = Visibility.Hidden;
                }
                passwordsMatch = false;
            }
            SetRegisterButtonState();
        }

        private void Password_LostFocus(object s, EventArgs e)
        {
            PasswordMatch(s, true);
        }
        private void Password_TextChanged(object s, EventArgs e)
        {
            PasswordMatch(s, false);
        }

        /// <summary>
        /// Handler for the privacy checkbox; toggling it only needs the button state recomputed.
        /// </summary>
        private void Check(object s, EventArgs e)
        {
            SetRegisterButtonState();
        }
        private void PrivacyPolicy_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marked handled so the press stops routing to parent elements. UseShellExecute hands
            // the resource string to the system's default handler.
            e.Handled = true;
            Process.Start(new ProcessStartInfo(ResourceStrings.Text04) { UseShellExecute = true });
        }

        private void UserAgreement_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Process.Start(new ProcessStartInfo(ResourceStrings.Text03) { UseShellExecute = true });
        }

        /// <summary>
        /// The focus handlers sync the counter with where focus actually landed, for example after
        /// a mouse click, so the next Tab continues from that element.
        /// </summary>
        private void FirstName_GotFocus(object s, RoutedEventArgs e)
        {
            WelcomeScreen.SetKeyPressCount((int)FocusedItems.FirstName);

        }
        private void LastName_GotFocus(object s, RoutedEventArgs e)
        {
            WelcomeScreen.SetKeyPressCount((int)FocusedItems.LastName);

        }
        private void Email_GotFocus(object s, RoutedEventArgs e)
        {
            WelcomeScreen.SetKeyPressCount((int)FocusedItems.Email);
        }
        private void Password_PasswordGotFocus(object s, EventArgs e)
        {
            WelcomeScreen.SetKeyPressCount((int)FocusedItems.Password);
        }
        private void ConfirmPassword_PasswordGotFocus(object s, EventArgs e)
        {
            WelcomeScreen.SetKeyPressCount((int)FocusedItems.ConfirmPassword);
        }
        #endregion


    }
}
