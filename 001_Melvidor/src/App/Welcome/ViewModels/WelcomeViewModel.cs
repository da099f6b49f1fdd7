/*
 * Gathers the translated headings and labels of the welcome page along with its two images. The
 * full constructor fills every property through the WelcomeScreen's Translate method, and the
 * parameterless one leaves them all null.
 */
using System.Windows.Media.Imaging;
using StringResources;
using Melvidor.SolviTecWinWpf.View;

namespace App.Welcome.ViewModels
{
    public class WelcomeViewModel
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string DoNotShow { get; set; }
        public string StartNow { get; set; }
        public string InCloudH1 { get; set; }
        public string InCloudH2 { get; set; }
        public string LocalH1 { get; set; }
        public string LocalH2 { get; set; }
        public string New { get; set; }

        public BitmapImage ManageInCloudImage { get; set; }
        public BitmapImage ManageLocalImage { get; set; }

        public WelcomeViewModel()
        {
        }

        public WelcomeViewModel(BitmapImage inCloudImage, BitmapImage localImage, WelcomeScreen welcomeScreen)
        {
            Title = welcomeScreen.Translate("H1Home");
            Subtitle = welcomeScreen.Translate("H2Home");
            DoNotShow = welcomeScreen.Translate("DoNotShow");
            StartNow = welcomeScreen.Translate("StartNow");
            InCloudH1 = welcomeScreen.Translate("H1Manage");
            InCloudH2 = welcomeScreen.Translate("H2Manage");
            LocalH1 = welcomeScreen.Translate("H1Manage2");
            LocalH2 = welcomeScreen.Translate("H2ManageLocal");
            // Unlike the other labels, the key comes from StringTable by a numeric id. The result
            // is then translated and upper-cased with the current culture's rules.
            New = welcomeScreen.Translate(StringTable.GetMessage(3970)).ToUpper();

            // The images are stored exactly as passed in and are not loaded here.
            ManageInCloudImage = inCloudImage;
            ManageLocalImage = localImage;
        }
    }
}
