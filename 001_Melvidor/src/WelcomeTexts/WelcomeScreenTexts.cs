/*
 * Gathers the welcome screen's translated texts and its two images into one object for the view to
 * use. The screen constructor looks up each text by key through Translate and stores the images
 * exactly as passed in.
 */
using Melvidor.SolviTecWinWpf.View;
using System.Windows.Media.Imaging;

namespace WelcomeTexts
{
    public class WelcomeScreenTexts
    {
        public string Heading { get; set; }
        public string Subheading { get; set; }

        public string DoNotShow { get; set; }
        public string StartNow { get; set; }
        public string InCloudH1 { get; set; }
        public string InCloudH2 { get; set; }
        public string LocalH1 { get; set; }
        public string LocalH2 { get; set; }
        public string New { get; set; }

        public BitmapImage ManageInCloudImage { get; set; }

        public BitmapImage ManageLocalImage { get; set; }


        public WelcomeScreenTexts() { }
        public WelcomeScreenTexts(BitmapImage manageInCloudImage, BitmapImage manageLocalImage, WelcomeScreen screen)
        {
            this.Heading = screen.Translate("UEFHRTM0");
            this.Subheading = screen.Translate("UEFHRTM5");

            this.DoNotShow = screen.Translate("UEFHRTM2MQ==");
            this.StartNow = screen.Translate("UEFHRTMzNQ==");
            this.InCloudH1 = screen.Translate("UEFHRTM0Ng==");
            // InCloudH2 uses the same key as InCloudH1, so both show the same text.
            this.InCloudH2 = screen.Translate("UEFHRTM0Ng==");
            this.LocalH1 = screen.Translate("UEFHRTM0OQ==");
            this.LocalH2 = screen.Translate("UEFHRTMzNw==");

            // ToUpper applies the current culture's casing rules, and a null result from Translate
            // would throw here.
            this.New = screen.Translate("UEFHRTM0Mg==").ToUpper();

            this.ManageInCloudImage = manageInCloudImage;
            this.ManageLocalImage = manageLocalImage;
        }
    }
}
