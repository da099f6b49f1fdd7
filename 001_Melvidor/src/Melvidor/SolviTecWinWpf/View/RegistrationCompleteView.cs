/*
 * Shows the screen that follows a finished registration inside the welcome screen, binds its
 * translated texts and lets the user go on to log in or start, by mouse or keyboard. Once loaded
 * it finds its host WelcomeScreen, sets a WelcomeTexts instance as DataContext, resets the
 * key-press counter held by that host and queues focus. Tab moves the counter between 0 and 1 and
 * focuses the matching control, and Enter acts on the control the counter points at. The mouse
 * handlers call the same LogIn and StartNow methods as Enter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Melvidor.SharedWin.Enums;
using ViewContracts;
using WelcomeViewModels;

namespace Melvidor.SolviTecWinWpf.View
{
    /// <summary>
    /// Interaction logic for RegistrationComplete.xaml
    /// </summary>
    public partial class RegistrationComplete : Border, IWidthAwareModel
    {
        public WelcomeScreen WelcomeScreen { get; private set; }
        private bool _isFullWidth = false;
        public bool IsFullWidth
        {
            get { return _isFullWidth; }
            set { _isFullWidth = value; }
        }

        public RegistrationComplete()
        {
            InitializeComponent();
            // The host is only reached through Parent, which is set once the control is in the
            // visual tree, so the lookup waits for Loaded and not the constructor.
            this.Loaded += (obj, args) => { SetContext(); };
            this.KeyDown += OnKeyDown;
        }

        public void SetContext()
        {
            // Assumes the parent is a Grid whose parent is a WelcomeScreen; either cast throws if
            // the tree has another shape.
            WelcomeScreen = (WelcomeScreen)((Grid)this.Parent).Parent;

            if (WelcomeScreen != null)
            {
                LoadModel();
                // With the counter at -1, the first Tab raises it to 0 and focuses LogInButton.
                // Enter before any Tab matches no case and does nothing.
                WelcomeScreen.SetKeyPressCount(-1);//need for tab to work proper
                // Queued at ContextIdle so the focus call runs after the dispatcher's pending
                // higher-priority work for the newly loaded view.
                this.Dispatcher.BeginInvoke(new Action(() => { FocusInit.Focus(); }), DispatcherPriority.ContextIdle);
            }
        }

        public void LoadModel()
        {
            this.DataContext = new WelcomeViewModels.WelcomeTexts(WelcomeScreen);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                DoOnEnterKey();
                // Marking the event handled keeps the default Tab focus move from overriding the
                // focus chosen in DoOnTabKey.
                e.Handled = true;
            }

            if (e.Key == Key.Tab)
            {
                DoOnTabKey();
                e.Handled = true;
            }
        }

        private void DoOnEnterKey()
        {
            switch (WelcomeScreen.GetKeyPressCount())
            {
                case 0:
                    LogIn();
                    break;
                case 1:
                    StartNow();
                    break;
            }
        }

        private void DoOnTabKey()
        {
            // The counter cycles 0, 1, 0: at 1 it becomes 2, is reset to 0 and LogInButton gets
            // focus.
            WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);

            if(WelcomeScreen.GetKeyPressCount() > 1)
            {
                WelcomeScreen.SetKeyPressCount(0);
            }

            switch (WelcomeScreen.GetKeyPressCount())
            {
                case 0:
                    LogInButton.Focus();
                    break;
                case 1:
                    StartNowLabel.Focus();
                    break;
            }
        }

        private void StartNowLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            StartNow();
        }

        private void StartNow()
        {
            WelcomeScreen.ShowWelcomeScreen();
        }

        private void LogInButton_Click(object sender, RoutedEventArgs e)
        {
            LogIn();
        }

        private void LogIn()
        {
            WelcomeScreen.ShowView(WelcomeScreenViews.LogIn);
        }
    }
}
