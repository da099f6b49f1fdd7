/*
 * Holds the translated strings bound to the two-factor view, each fetched from
 * WelcomeScreen.Translate by key; the parameterless constructor leaves every property null.
 */
using Melvidor.SolviTecWinWpf.View;

namespace ViewModels
{
  public class WelcomeScreenTexts
  {
    public string H1 { get; set; }
    public string CodeLabel { get; set; }
    public string OkButton { get; set; }
    public string BackButton { get; set; }
    public string FooterLabel { get; set; }
    public string StartNowLabel { get; set; }
    public string CodePlaceholder { get; set; }

    public WelcomeScreenTexts() { }

    public WelcomeScreenTexts(WelcomeScreen ws)
    {
      H1 = ws.Translate("TwoFactor_AuthenticationRequired");
      CodeLabel = ws.Translate("TwoFactor_EmailConfirmationCode");
      OkButton = ws.Translate("TwoFactor_OkButton");
      BackButton = ws.Translate("TwoFactor_BackButton");
      FooterLabel = ws.Translate("Login_FooterLabel");
      // The start-now text gets " >" appended after translation, so the arrow is the same in every
      // language.
      StartNowLabel = ws.Translate("Login_StartNowLabel") + " >";
    }
  }
}
