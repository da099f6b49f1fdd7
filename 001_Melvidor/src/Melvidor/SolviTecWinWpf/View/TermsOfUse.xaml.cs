/*
 * Shows a terms-of-use step inside a WelcomeScreen. On load, SetContext finds the host
 * WelcomeScreen through the visual parents, binds translated captions, and puts the fetched HTML
 * into an embedded Windows Forms browser; if that HTML is missing, it logs out. A key-press
 * counter stored on the WelcomeScreen is shared by NavigationTabPress, FocusButtons and
 * ActivateStep, so Tab moves focus between the checkbox (0), Cancel (1) and Start Now (2), and
 * Enter acts on the focused step. Links in the document open in the system shell instead of the
 * browser.
 */
using Cloud.Users;
using ImageConversion;
using ViewContracts;
using WelcomeScreenModels;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Melvidor.SharedWin.Enums;
using Melvidor.View.Implementations;
using Melvidor.SolviTecWinWpf.CustomUIElements.Checkbox;

namespace Melvidor.SolviTecWinWpf.View
{
    public partial class TermsOfUse : Border, IWidthAwareModel
    {
        /// <summary>
        /// Set when the browser has already turned a Tab press into a navigation step, so the WPF
        /// KeyDown for that press is swallowed and the counter advances only once.
        /// </summary>
        private bool tabHandledByBrowser;
        private WelcomeScreen welcomeScreen;

        public WelcomeScreen WelcomeScreen
        {
            get { return welcomeScreen; }
            private set { welcomeScreen = value; }
        }

        public TermsOfUse()
        {
            IsFullWidth = true;
            InitializeComponent();

            Loaded += TermsOfUse_Loaded;
            KeyDown += TermsOfUse_KeyDown;
            termsBrowser.DocumentCompleted += TermsBrowser_DocumentCompleted;
            termsBrowser.PreviewKeyDown += TermsBrowser_PreviewKeyDown;

            // The logo is loaded from an embedded resource, not through a XAML binding.
            logo.Source = ImageConverter
                .ToBitmapImage(new ResourceRepository().GetResourceBy("Logo-Z-white-text-left.png"));
        }

        private void TermsBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                NavigationTabPress();
                tabHandledByBrowser = true;
            }
        }

        private bool isFullWidth;
        public bool IsFullWidth
        {
            get { return isFullWidth; }
            set { isFullWidth = value; }
        }

        /// <summary>
        /// Assumes the control sits in a Grid placed directly inside the WelcomeScreen. It is async
        /// void because it runs from the Loaded handler.
        /// </summary>
        public async void SetContext()
        {
            this.WelcomeScreen =
                (WelcomeScreen)((Grid)this.Parent).Parent;

            if (this.WelcomeScreen == null)
                return;

            LoadModel();

            MessagePayload termsOfUse = await this.WelcomeScreen.LoadLanguagePackAsync("terms_of_use.html");

            if (termsOfUse != null)
                termsBrowser.DocumentText = $@"<head>       <base target='_blank' /> <meta http-equiv='Content-Type' content='text/html; charset=utf-8'/></head><body>" +
                    termsOfUse.Content + "</body>";
            else
                this.WelcomeScreen.LogOut();


            // Starting at -1 means the first Tab raises the count to 0 and focuses the checkbox.
            this.WelcomeScreen.SetKeyPressCount(-1);
            // Focusing at ContextIdle lets the control finish loading before the browser takes
            // keyboard focus.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, (Action)(() => termsBrowser.Focus()));
        }

        public void LoadModel()
        {
            DataContext = new WelcomeTextModel(this.WelcomeScreen);
        }

        private void TermsOfUse_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ActivateStep();
                e.Handled = true;
            }

            if (e.Key == Key.Tab)
            {
                // If the browser already counted this Tab, only the flag is cleared.
                if (tabHandledByBrowser)
                {
                    tabHandledByBrowser = false;
                }
                else
                {
                    NavigationTabPress();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Advances the shared counter and wraps it within 0..2. When Start Now is disabled, step 2
        /// is skipped. Example: count 1 becomes 2, then 3 because the button is disabled, then
        /// resets to 0, so focus returns to the checkbox.
        /// </summary>
        private void NavigationTabPress()
        {
            this.WelcomeScreen.SetKeyPressCount(this.WelcomeScreen.GetKeyPressCount() + 1);

            if ((this.WelcomeScreen.GetKeyPressCount() == 2) && (!StartNowButton.IsEnabled))
            {
                this.WelcomeScreen.SetKeyPressCount(this.WelcomeScreen.GetKeyPressCount() + 1);
            }

            if (this.WelcomeScreen.GetKeyPressCount() > 2)
            {
                this.WelcomeScreen.SetKeyPressCount(0);
            }

            // Queuing the focus change lets the current key event finish before focus moves.
            Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, FocusButtons);
        }

        /// <summary>
        /// Enter does nothing at step 0 (the checkbox). At step 2 it acts only when Start Now is
        /// enabled, which requires the checkbox to be checked.
        /// </summary>
        private async void ActivateStep()
        {
            switch (this.WelcomeScreen.GetKeyPressCount())
            {
                case 1:
                    CancelClick();
                    break;
                case 2:
                    if (StartNowButton.IsEnabled)
                        await StartNow();
                    break;
            }
        }


        /// <summary>
        /// Runs after each document load. It attaches handlers to every link and to the body,
        /// because the browser's own navigation and Tab handling must be overridden.
        /// </summary>
        private void TermsBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            System.Windows.Forms.WebBrowser webBrowser = sender as System.Windows.Forms.WebBrowser;

            if (webBrowser != null && webBrowser.Document != null)
            {
                foreach (HtmlElement link in webBrowser.Document.Links)
                {
                    link.Click += OpenLink;
                }

                if (webBrowser.Document.Body != null)
                {
                    webBrowser.Document.Body.KeyDown += BodyKeyDown;
                }
            }
        }

        private void BodyKeyDown(object sender, HtmlElementEventArgs e)
        {
            // Key code 9 is Tab. Cancelling it stops the browser from moving focus between its own
            // elements, so PreviewKeyDown's navigation takes over.
            if (e.KeyPressedCode == 9)
            {
                e.ReturnValue = false;
            }
        }

        private void OpenLink(object sender, HtmlElementEventArgs e)
        {

            if (sender is HtmlElement link)
            {
                string href = link.GetAttribute("href");

                // Only absolute http, https and mailto addresses are handed to the shell. Any
                // other href is ignored.
                if (Uri.TryCreate(href, UriKind.Absolute, out Uri uri)
                    && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeMailto))
                {
                    Process.Start(new ProcessStartInfo(href) { UseShellExecute = true });
                }
            }
            // Cancels the browser's own navigation for every clicked link, whether or not it was
            // opened externally.
            e.ReturnValue = false;
        }

        private void Logo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            this.WelcomeScreen.OpenWebsite();
        }

        private async void StartNowButton_Click(object sender, RoutedEventArgs e)
        {
            await StartNow();
        }

        /// <summary>
        /// App settings are loaded before the welcome screen is shown.
        /// </summary>
        private async Task StartNow()
        {
            await this.WelcomeScreen.LoadAppSettingsAsync();

            this.WelcomeScreen.ShowWelcomeScreen();
        }

        private void Read_Check(object s, EventArgs e)
        {
            // The sender is expected to be the CustomCheckBox. Checking it is the only thing that
            // enables Start Now.
            StartNowButton.IsEnabled = ((CustomCheckBox)s).IsChecked;
        }

        private void Link_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            Process.Start(new ProcessStartInfo(ResourceStrings.Text06) { UseShellExecute = true });
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            CancelClick();
        }

        private void CancelClick()
        {
            this.WelcomeScreen.ShowView(Melvidor.SharedWin.Enums.WelcomeScreenViews.ManageType);
        }

        private void TermsOfUse_Loaded(object sender, RoutedEventArgs e)
        {
            SetContext();
        }

        private void FocusButtons()
        {
            switch (this.WelcomeScreen.GetKeyPressCount())
            {
                case 0:
                    ReadCheckBox.Focus();
                    break;
                case 1:
                    CancelButton.Focus();
                    break;
                case 2:
                    StartNowButton.Focus();
                    break;
            }
        }
    }
}

namespace WelcomeScreenModels
{
    using Melvidor.SolviTecWinWpf.View;

    /// <summary>
    /// Supplies the bound captions for the terms-of-use view. The parameterless constructor leaves
    /// every caption null.
    /// </summary>
    public class WelcomeTextModel
    {
        public String Heading { get; set; }
        public String StartNow { get; set; }
        public String Cancel { get; set; }
        public String Read { get; set; }

        public WelcomeTextModel()
        {
        }

        /// <summary>
        /// Each caption is looked up through the WelcomeScreen's Translate method, so the text
        /// follows that screen's current language.
        /// </summary>
        public WelcomeTextModel(WelcomeScreen welcome)
        {
            Heading = welcome.Translate("TERMOFUSE_H1");
            StartNow = welcome.Translate("TERMOFUSE_START_NOW");
            Cancel = welcome.Translate("TERMOFUSE_CANCEL");
            Read = welcome.Translate("TERMOFUSE_READ");
        }
    }
}
