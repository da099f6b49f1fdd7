/*
 * Shows the no-internet page and lets the user go back to the welcome screen by clicking Start Now
 * or by pressing Tab and then Enter. Keyboard state is a key-press count held by the
 * WelcomeScreen. SetContext sets it to -1, Tab moves it to 0 and focuses the Start Now label, and
 * Enter acts only when it is 0.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using App.Welcome.Bindings;
using ViewContracts;

namespace Melvidor.SolviTecWinWpf.View
{
    public partial class NoInternetConnection : IWidthAwareModel
    {
        public WelcomeScreen WelcomeScreen { get; private set; }
        private bool _isFullWidth;

        public NoInternetConnection()
        {
            InitializeComponent();
            Loaded += (_, _) => SetContext();
            KeyDown += OnKeyDown;
        }

        /// <summary>
        /// Contracts Implementation
        /// </summary>
        public bool IsFullWidth
        {
            get => _isFullWidth;
            set => _isFullWidth = value;
        }

        public void SetContext()
        {
            WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;

            if (null == WelcomeScreen)
                return;

            LoadModel();
            // With the count at -1, Enter does nothing until Tab has been pressed at least once.
            WelcomeScreen.SetKeyPressCount(-1);
            // Focus is deferred to ContextIdle so it is set after the loaded layout settles,
            // letting this control receive key presses.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle,
                new System.Action(() => { FocusInit.Focus(); }));
        }

        public void LoadModel()
        {
            DataContext = new NoInternetViewModel(WelcomeScreen);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ConfirmSelection();
                e.Handled = true;
            }
            if (e.Key == Key.Tab)
            {
                MoveFocusNext();
                e.Handled = true;
            }
        }

        private void ConfirmSelection()
        {
            // The count is 0 only after Tab has moved focus to the Start Now label.
            if (WelcomeScreen.GetKeyPressCount() == 0)
            {
                StartNow();
            }
        }

        private void MoveFocusNext()
        {
            // From -1 the increment gives 0. From 0 it gives 1, which is reset to 0. Either way
            // the count ends at 0 and the Start Now label takes focus.
            WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);
            if (WelcomeScreen.GetKeyPressCount() > 0)
                WelcomeScreen.SetKeyPressCount(0);
            if (WelcomeScreen.GetKeyPressCount() == 0)
                StartNowLabel.Focus();
        }

        private void StartNow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            StartNow();
        }

        private void StartNow()
        {
            WelcomeScreen.ShowWelcomeScreen();
        }
    }
}
