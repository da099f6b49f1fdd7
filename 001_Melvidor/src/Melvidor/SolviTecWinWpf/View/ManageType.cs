/*
 * A bordered panel that lets the user choose between a local tile and an in-cloud tile, optionally
 * tick a "do not show" box, and continue. On Loaded it finds its host WelcomeScreen through the
 * parent Grid, builds the view model and moves focus to an element. Tab and Enter share the host's
 * key-press counter: Tab cycles focus between the checkbox and the start button, and Enter starts
 * only when the counter marks the button. Starting saves the cloud preferences, then routes to the
 * terms-of-use view, the update view or the welcome screen.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ViewContracts;
using Melvidor.SolviTecWinWpf.CustomUIElements.Checkbox;

namespace Melvidor.SolviTecWinWpf.View
{
    public partial class ManageType : Border, IWidthAwareModel
    {
        /// <summary>
        /// Null until SetContext runs, and the key and click handlers dereference it without a
        /// check.
        /// </summary>
        public WelcomeScreen WelcomeScreen { get; private set; }

        public bool IsFullWidth { get; set; }

        public ManageType()
        {
            IsFullWidth = true;
            InitializeComponent();
            // The host is resolved on Loaded rather than here because Parent is not yet available
            // in the constructor.
            Loaded += OnLoaded;
            KeyDown += WelcomeScreen_KeyDown;

            // set images
            logo.Source = global::ImageConversion.ImageConverter.ToBitmapImage(new Melvidor.View.Implementations.ResourceRepository()
                .GetResourceBy(global::StringResources.StringTable.GetMessage(3388)));
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            SetContext();
        }

        public void SetContext()
        {
            // Assumes the tree is WelcomeScreen > Grid > this panel. Any other parent type makes a
            // cast throw InvalidCastException.
            WelcomeScreen = (WelcomeScreen)((Grid)Parent).Parent;

            if (WelcomeScreen != null)
            {
                LoadModel();
                // Starting at -1 means the first Tab raises the counter to 0 and focuses
                // DoNotShow.
                WelcomeScreen.SetKeyPressCount(-1);
                // Deferred to ContextIdle so focus is set after layout and binding have finished.
                Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, () => { FocusInit.Focus(); });
            }
        }

        public void LoadModel()
        {
            var whiteMelvidorLogo = global::ImageConversion.ImageConverter.ToBitmapImage(new Melvidor.View.Implementations.ResourceRepository()
                .GetResourceBy(global::StringResources.StringTable.GetMessage(3448)));
            var blackMelvidorLogo = global::ImageConversion.ImageConverter.ToBitmapImage(new Melvidor.View.Implementations.ResourceRepository()
                .GetResourceBy(global::StringResources.StringTable.GetMessage(3526)));

            // The view model receives both logo bitmaps and the host screen.
            DataContext = new global::App.Welcome.ViewModels.WelcomeViewModel(whiteMelvidorLogo, blackMelvidorLogo, WelcomeScreen);
        }

        private async void WelcomeScreen_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                await StartNowIfFinalStep();
                e.Handled = true;
            }

            if (e.Key == System.Windows.Input.Key.Tab)
            {
                SelectNextElement();
                e.Handled = true;
            }
        }

        private async Task StartNowIfFinalStep()
        {
            // A count of 1 means Tab last put focus on StartNowButton. Enter pressed anywhere else
            // in the cycle does nothing.
            if (WelcomeScreen.GetKeyPressCount() == 1)
            {
                await StartNow();
            }
        }

        private void SelectNextElement()
        {
            // Worked trace: -1 becomes 0 and focuses DoNotShow, 0 becomes 1 and focuses
            // StartNowButton, 1 becomes 2, is reset to 0, and focuses DoNotShow again.
            WelcomeScreen.SetKeyPressCount(WelcomeScreen.GetKeyPressCount() + 1);

            if (WelcomeScreen.GetKeyPressCount() > 1)
            {
                WelcomeScreen.SetKeyPressCount(0);
            }

            switch (WelcomeScreen.GetKeyPressCount())
            {
                case 0:
                    DoNotShow.Focus();
                    break;
                case 1:
                    StartNowButton.Focus();
                    break;
            }
        }

        private void LogoMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marked handled before opening the website so the click does not bubble further.
            e.Handled = true;
            WelcomeScreen.OpenWebsite();
        }

        private void ManageLocalOn(object s, EventArgs e)
        {
            // Keeps the two tiles mutually exclusive. DoNotShow is cleared automatically only if
            // the user has never clicked it.
            InCloudTile.IsSelected = false;
            if (!_isDoNotShowAgainCheckBoxClicked)
                DoNotShow.IsChecked = false;
        }

        private void ManageInCloudOn(object s, EventArgs e)
        {
            LocalTile.IsSelected = false;
        }

        /// <summary>
        /// Set by the first click and never reset, so the automatic clearing stops for the panel's
        /// lifetime.
        /// </summary>
        private bool _isDoNotShowAgainCheckBoxClicked = false;

        private void DoNotShowAgain_Check(object s, EventArgs e)
        {
            _isDoNotShowAgainCheckBoxClicked = true;
        }

        private async void StartLogging(object sender, RoutedEventArgs e)
        {
            await StartNow();
        }

        private async Task StartNow()
        {
            // Preferences are saved before any routing, so every branch below sees the user's
            // choice.
            WelcomeScreen.SaveCloudPreferences(InCloudTile.IsSelected, DoNotShow.IsChecked);
            var isTermsOfUseNeeded = await ShouldShowTermsOfUse();
            if (isTermsOfUseNeeded)
            {
                WelcomeScreen.ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews.TermsOfUse);
                return;
            }

            if (SolviTecUpdateNeeded())
            {
                WelcomeScreen.ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews.InCloudNeedSolviTecUpdate);
                return;
            }

            WelcomeScreen.ShowWelcomeScreen();
        }

        private async Task<bool> ShouldShowTermsOfUse()
        {
            // The terms of use are required only when the cloud is selected and the host reports
            // the cloud as unavailable.
            if (InCloudTile.IsSelected)
                return !await WelcomeScreen.IsCloudAvailableAsync();
            return false;
        }

        private bool SolviTecUpdateNeeded()
        {
            // Checked only after the terms-of-use step passes. An update is needed when the cloud
            // is selected and credentials are already stored.
            var needSolviTecUpdate =
                InCloudTile.IsSelected &&
                WelcomeScreen.HasStoredCredentials();
            return needSolviTecUpdate;
        }
    }
}
