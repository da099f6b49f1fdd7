/*
 * Declares key-based translation with culture listing and switching, and lets callers add entries
 * at runtime.
 */
using System.Globalization;

namespace Translators
{
    public interface ITranslator
    {
        string Translate(string key);

        CultureInfo[] GetAvailableCultures();

        CultureInfo GetCurrentCulture();

        void SetCurrentCulture(CultureInfo culture);

        /// <summary>
        /// Takes the language as a string, while `SetCurrentCulture` takes a `CultureInfo`.
        /// </summary>
        void ChangeLanguage(string language);

        void AddTranslation(string key, string value);
    }
}
