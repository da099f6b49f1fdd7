/*
 * Holds the translated strings that the restore-password panel binds to through its DataContext.
 */
using Melvidor.SharedWin.Translations;
using Melvidor.SolviTecWinWpf.View;

namespace RestorePasswordTexts
{
  public class RestorePasswordLabels
  {
    public string HeaderTitle { get; set; } = null!;
    public string HeaderSubtitle { get; set; } = null!;
    public string LoginLabel { get; set; } = null!;
    public string RestoreButton { get; set; } = null!;
    public string LogInButton { get; set; } = null!;
    public string FooterLabel { get; set; } = null!;
    public string StartNowLabel { get; set; } = null!;
    public string LoginPlaceholder { get; set; } = null!;
    public string IncorrectEmailLabel { get; set; } = null!;
    public string PasswordResetSuccessMessage { get; set; } = null!;

    /// <summary>
    /// Leaves every label null; only the WelcomeScreen overload fills them.
    /// </summary>
    public RestorePasswordLabels() { }

    /// <summary>
    /// Looks up each of the ten labels through the welcome screen's Translate. LoginLabel and
    /// LoginPlaceholder use the same key, so they always match.
    /// </summary>
    public RestorePasswordLabels(WelcomeScreen w)
    {
      HeaderTitle = w.Translate(TSsWelcomeScreen.TALBE_RESTORE_PASSWORD_INCLOUD);
      HeaderSubtitle = w.Translate(TSsWelcomeScreen.TALBE_RESTORE_PASSWORD_INCLOUD_INSTRUCTION);
      LoginLabel = w.Translate(TSsCommon.TALBE_LOGIN);
      LoginPlaceholder = w.Translate(TSsCommon.TALBE_LOGIN);
      RestoreButton = w.Translate(TSsWelcomeScreen.TALBE_RESTORE);
      LogInButton = w.Translate(TSsCommon.TALBE_LOGIN_UPPER);
      FooterLabel = w.Translate(TSsWelcomeScreen.TALBE_FIRST_TIME_HERE);
      // Adds a trailing " >" after the translated text.
      StartNowLabel = w.Translate(TSsWelcomeScreen.TALBE_START_NOW_UPPER) + " >";
      IncorrectEmailLabel = w.Translate(TSsWelcomeScreen.TALBE_ENTER_CORRECT_EMAIL);
      PasswordResetSuccessMessage = w.Translate(TSsWelcomeScreen.TALBE_PASSWORD_RESET_SUCCESS);
    }
  }
}
