/*
 * Holds the translated heading, button, footer and start-now strings for the welcome views. The
 * WelcomeScreen constructor fills them, and the parameterless one leaves them null.
 */
using Melvidor.SolviTecWinWpf.View;

namespace WelcomeViewModels
{
    public class WelcomeTexts
    {
        #region properties

        public string Heading { get; set; }
        public string Subheading { get; set; }

        public string LogInButton { get; set; }

        public string FooterLabel { get; set; }

        public string StartNowLabel { get; set; }
        #endregion

        #region constructors

        public WelcomeTexts()
        {
        }

        public WelcomeTexts(WelcomeScreen welcomeScreenView)
        {
            // The heading and subheading keys are first looked up in StringTable by number and
            // then translated, while the other properties pass literal keys.
            Heading = welcomeScreenView.Translate(StringResources.StringTable.GetMessage(5422));
            Subheading = welcomeScreenView.Translate(StringResources.StringTable.GetMessage(5470));

            LogInButton = welcomeScreenView.Translate("LOGIN TEXT");

            FooterLabel = welcomeScreenView.Translate("WELCOME SCREEN FOOTER");

            StartNowLabel = welcomeScreenView.Translate("LOGIN. SIGN OUT BUTTON TEXT") + "!";
        }

        #endregion
    }
}
