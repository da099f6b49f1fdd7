/*
 * Holds the translated strings for a registration form. The parameterless constructor leaves every
 * text null, and the other fills each one by passing a key to the welcome screen's T method, with
 * several texts sharing one lookup.
 */
using Melvidor.SolviTecWinWpf.View;

namespace RegistrationTexts
{
    public class RegistrationTexts2
    {
        /// <summary>
        /// Backing value for the confirm-password placeholder. Unlike the other texts, it is not a
        /// property and is reached only through GetConfirmPasswordPlaceholder and
        /// SetConfirmPasswordPlaceholder.
        /// </summary>
        private string confirmPasswordPlaceholder;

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

        public string GetConfirmPasswordPlaceholder()
        {
            return confirmPasswordPlaceholder;
        }

        public void SetConfirmPasswordPlaceholder(string value)
        {
            confirmPasswordPlaceholder = value;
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

        public RegistrationTexts2() { }
        public RegistrationTexts2(WelcomeScreen screen)
        {
            this.Heading = screen.T("UEFHRTY0");
            this.Subheading = screen.T("UEFHRTc4MA==");

            // The chained assignment gives the label and its placeholder the same translated
            // string, and the last-name, email and password pairs below work the same way.
            this.FirstNameLabel = FirstNamePlaceholder = screen.T("UEFHRTc1NQ==");
            this.LastNameLabel = LastNamePlaceholder = screen.T("UEFHRTc2OQ==");
            this.EmailAddressLabel = EmailAddressPlaceholder = screen.T("UEFHRTY4NA==");
            PasswordLabel = PasswordPlaceholder = screen.T("UEFHRTY4OQ==");
            string confirmPassword;
            // The key comes from the string table lookup rather than a literal, and the local lets
            // one call fill both the placeholder and the label.
            SetConfirmPasswordPlaceholder(confirmPassword = screen.T(StringLookup.StringTable.gjoazyZf1pX(5220)));
            ConfirmPasswordLabel = confirmPassword;

            // This uses the same key as Heading, so the button and the heading show the same text.
            RegisterButton = screen.T("UEFHRTY0");
            LogInButton = screen.T("UEFHRTY2MA==");

            FooterLabel = screen.T("UEFHRTY3NA==");
            StartNowLabel = screen.T("UEFHRTM0Nw==") + " ";
            IncorrectEmailLabel = screen.T("UEFHRTY3MQ==");

            ReadAndAgree = screen.T("UEFHRTc2Ng==");
            PrivacyPolicy = screen.T("UEFHRTc3Mu");
            And = screen.T("UEFHRTc5OA==");
            Terms = screen.T("UEFHRTc2MyA==") + " ";
        }
    }
}
