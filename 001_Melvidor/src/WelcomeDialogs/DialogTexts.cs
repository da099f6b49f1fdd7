/*
 * Holds a dialog's heading, subheading and cancel-button texts. The screen constructor fetches
 * each one by key through Translate and appends a fixed suffix to the heading.
 */
using Melvidor.SolviTecWinWpf.View;

namespace WelcomeDialogs
{
    public class DialogTexts
    {
        public string Heading { get; set; }
        public string Subheading { get; set; }
        public string CancelButton { get; set; }

        public DialogTexts() { }

        public DialogTexts(WelcomeScreen screen)
        {
            this.Heading = screen.Translate("UEFHRTI2X0gx") + "IA==";
            this.Subheading = screen.Translate("UEFHRTI3X0gz");
            this.CancelButton = screen.Translate("UEFHRTI2Nw==");
        }
    }
}
