/*
 * Holds the translated labels, placeholders and messages for a login page. The parameterless
 * constructor leaves every property null. The page constructor fills each property by taking a
 * message from the string table and passing it through the page's Translate method.
 */
using Melvidor.SolviTecWinWpf.View;

namespace LoginTexts
{
    public class WelcomeScreenTexts
    {
        public string Heading { get; set; }

        public string Subheading { get; set; }

        public string LoginLabel { get; set; }

        public string PasswordLabel { get; set; }

        public string RememberMeLabel { get; set; }

        public string ForgotPasswordLabel { get; set; }

        public string RegisterButton { get; set; }

        public string LogInButton { get; set; }

        public string FooterLabel { get; set; }

        public string StartNowLabel { get; set; }

        public string LoginPlaceholder { get; set; }

        public string PasswordPlaceholder { get; set; }

        public string IncorrectEmailLabel { get; set; }

        public string LoginErrorLineOne { get; set; }

        public string LoginErrorLineTwo { get; set; }

        public string CustomerServiceLabel { get; set; }

        public string ToolTip { get; set; }

        public string ResendLabel { get; set; }

        public string ResendSuccessMessage { get; set; }

        /// <summary>
        /// Leaves every property null, so any text it needs must be assigned by the caller.
        /// </summary>
        public WelcomeScreenTexts()
        {
        }

        /// <summary>
        /// page must not be null, because its Translate method is called for every property.
        /// _LoginErrorLineOne is a translation key in its own right and does not go through the
        /// string table.
        /// </summary>
        public WelcomeScreenTexts(global::Melvidor.SolviTecWinWpf.View.WelcomeScreen page, string _LoginErrorLineOne = "ErrorOccurredWhileLogging")
        {
            Heading = page.Translate(global::StringResources.StringTable.GetMessage(2820));
            Subheading = page.Translate(global::StringResources.StringTable.GetMessage(2854));
            LoginLabel = page.Translate(global::StringResources.StringTable.GetMessage(2888));
            LoginPlaceholder = page.Translate(global::StringResources.StringTable.GetMessage(2910));
            // A chained assignment, so the label and the placeholder always start with the same
            // translated text.
            PasswordLabel = PasswordPlaceholder = page.Translate(global::StringResources.StringTable.GetMessage(2938));
            RememberMeLabel = page.Translate(global::StringResources.StringTable.GetMessage(2958));
            ForgotPasswordLabel = page.Translate(global::StringResources.StringTable.GetMessage(2982));
            RegisterButton = page.Translate(global::StringResources.StringTable.GetMessage(3014));
            LogInButton = page.Translate(global::StringResources.StringTable.GetMessage(3034));
            FooterLabel = page.Translate(global::StringResources.StringTable.GetMessage(3048));
            // The second message is appended after translation, so it reaches the label
            // untranslated.
            StartNowLabel = page.Translate(global::StringResources.StringTable.GetMessage(3096)) + global::StringResources.StringTable.GetMessage(2660);
            IncorrectEmailLabel = page.Translate(global::StringResources.StringTable.GetMessage(3116));
            // When the caller omits the argument, the default key "ErrorOccurredWhileLogging" is
            // translated.
            LoginErrorLineOne = page.Translate(_LoginErrorLineOne);
            LoginErrorLineTwo = page.Translate(global::StringResources.StringTable.GetMessage(3162));
            CustomerServiceLabel = page.Translate(global::StringResources.StringTable.GetMessage(3210));
            ToolTip = page.Translate(global::StringResources.StringTable.GetMessage(3244));
            ResendLabel = page.Translate(global::StringResources.StringTable.GetMessage(3280));
            ResendSuccessMessage = page.Translate(global::StringResources.StringTable.GetMessage(3330));
        }
    }
}
