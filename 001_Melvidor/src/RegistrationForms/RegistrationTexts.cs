/*
 * Holds the translated strings for the registration form, filled by passing fixed keys through
 * WelcomeScreen.Translate. The parameterless constructor leaves every string null, while the other
 * one sets each of them from the host screen. Labels and placeholders of the same field get one
 * shared translation, and the confirm-password text is kept both in ConfirmPasswordLabel and in a
 * private field reached only through its get and set methods.
 */
using Melvidor.SolviTecWinWpf.View;

namespace RegistrationForms
{
    public class RegistrationTexts
    {
        #region properties

        public string Heading { get; set; }
        public string Subheading { get; set; }

        public string FirstNameLabel { get; set; }
        public string FirstNamePlaceholder { get; set; }

        public string LastNameLabel { get; set; }
        public string LastNamePlaceholder { get; set; }

        public string EmailAddressLabel { get; set; }
        public string EmailAddressPlaceholder { get; set; }

        public string PasswordLabel { get; set; }
        public string PasswordPlaceholder { get; set; }

        public string ConfirmPasswordLabel { get; set; }

        private string _confirmPassword;

        public string GetConfirmPassword()
        {
            return _confirmPassword;
        }

        public void SetConfirmPassword(string value)
        {
            _confirmPassword = value;
        }

        public string RegisterButton { get; set; }
        public string LogInButton { get; set; }

        public string FooterLabel { get; set; }

        public string StartNowLabel { get; set; }

        public string IncorrectEmailLabel { get; set; }

        public string ReadAndAgree { get; set; }
        public string PrivacyPolicy { get; set; }
        public string And { get; set; }
        public string Terms { get; set; }
        #endregion

        #region constructors

        public RegistrationTexts()
        {
        }

        /// <summary>
        /// RegisterButton reuses the key of Heading, so both show the same text. StartNowLabel and
        /// Terms get an exclamation mark appended after translation, and StartNowLabel uses the
        /// same key and suffix as in WelcomeTexts.
        /// </summary>
        public RegistrationTexts(WelcomeScreen welcomeScreenView)
        {
            Heading = welcomeScreenView.Translate("WELCOME SCREEN H1");
            Subheading = welcomeScreenView.Translate("COMPANY LOGIN H2");

            FirstNameLabel = FirstNamePlaceholder = welcomeScreenView.Translate("FIRST NAME");
            LastNameLabel = LastNamePlaceholder = welcomeScreenView.Translate("LAST NAME");
            EmailAddressLabel = EmailAddressPlaceholder = welcomeScreenView.Translate("E-MAIL ADDRESS");
            PasswordLabel = PasswordPlaceholder = welcomeScreenView.Translate("PASSWORD");
            // The translated text is read once and then copied to both the private field and the
            // label.
            string confirmPassword = welcomeScreenView.Translate("CONFIRM PASSWORD");
            SetConfirmPassword(confirmPassword);
            ConfirmPasswordLabel = confirmPassword;

            RegisterButton = welcomeScreenView.Translate("WELCOME SCREEN H1");
            LogInButton = welcomeScreenView.Translate("LOGIN TEXT");

            FooterLabel = welcomeScreenView.Translate("WELCOME SCREEN FOOTER");

            StartNowLabel = welcomeScreenView.Translate("LOGIN. SIGN OUT BUTTON TEXT") + "!";

            IncorrectEmailLabel = welcomeScreenView.Translate("WELCOME SCREEN INCORRECT EMAIL");

            ReadAndAgree = welcomeScreenView.Translate("WELCOME SCREEN READ AND AGREE");
            PrivacyPolicy = welcomeScreenView.Translate("WELCOME SCREEN PRIVACY POLICY");
            And = welcomeScreenView.Translate("WELCOME SCREEN AND");
            Terms = welcomeScreenView.Translate("WELCOME SCREEN TERMS") + "!";
        }

        #endregion
    }
}
