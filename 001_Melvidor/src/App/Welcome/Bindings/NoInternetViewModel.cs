/*
 * Holds the texts of the no-internet page, each looked up through the WelcomeScreen's Translate
 * method; the parameterless constructor leaves every text null.
 */
using Melvidor.SolviTecWinWpf.View;

namespace App.Welcome.Bindings
{
    public class NoInternetViewModel
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string FooterLabel { get; set; }
        public string StartNowLabel { get; set; }

        public NoInternetViewModel()
        {
        }

        public NoInternetViewModel(WelcomeScreen welcomeScreen)
        {
            Title = welcomeScreen.Translate("H1thirdSlide");
            Subtitle = welcomeScreen.Translate("H2Nointernetconnection");
            FooterLabel = welcomeScreen.Translate("FooterLabel");
            // The arrow is appended after translation, so it is the same in every language.
            StartNowLabel = welcomeScreen.Translate("StartNow") + "  ->";
        }
    }
}
