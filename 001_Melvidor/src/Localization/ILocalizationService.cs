using System;
using System.Collections.Generic;
using System.Globalization;

namespace Localization
{
    /// <summary>
    /// Defines an interface for a class responsible for handling languages in the Application
    /// </summary>
    public interface ILocalizationService
    {
		/// <summary>
		/// Add and remove handlers in pairs so a handler can be detached again.
		/// </summary>
		void AddLanguageChanged(EventHandler handler);
		void RemoveLanguageChanged(EventHandler handler);
		/// <summary>
		/// Looks up the text for a key in the current language.
		/// </summary>
		string Translate(string key);
		CultureInfo[] GetAvailableCultures();
		CultureInfo GetCurrentCulture();
		void SetCurrentCulture(CultureInfo culture);
		/// <summary>
		/// Entries are key and value pairs; AddTranslation adds one.
		/// </summary>
		Dictionary<string, string> GetTranslations();
		/// <summary>
		/// Changes the language based on given key (matching language's culture name and names in translations CSV file)
		/// </summary>
		/// <param name="language">Language key we choose to change to</param>
		void ChangeLanguage(string language);
		void AddTranslation(string key, string value);
	}
}
