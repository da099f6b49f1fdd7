using Melvidor.SolviTecWinWpf.View;

namespace WelcomeDialogs
{
    /// <summary>
    /// Holds the dialog strings looked up through the welcome screen for binding.
    /// </summary>
    public class DialogTexts
    {
        public string Heading { get; set; }
        public string Subheading { get; set; }
        public string CancelButton { get; set; }

        public DialogTexts() { }

        public DialogTexts(WelcomeScreen screen)
        {
            // A fixed suffix is appended to the looked-up heading.
            this.Heading = screen.T("UEFHRTI2X0gx") + "IA==";
            this.Subheading = screen.T("UEFHRTI3X0gz");
            this.CancelButton = screen.T("UEFHRTI2Nw==");
        }
    }
}
