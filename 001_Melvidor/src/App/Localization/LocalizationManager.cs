/*
 * Keeps one key-to-text dictionary filled from the embedded resource set of the current culture.
 * The constructor loads the default culture fixed in the static constructor; ChangeLanguage
 * empties the dictionary, loads the requested culture and then raises the language-changed event.
 * Translate reads the dictionary and falls back to the key itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using ILocalizationService = Localization.ILocalizationService;
using StringResources;

namespace App.Localization;

public class LocalizationManager : ILocalizationService
{
	private EventHandler languageChanged;

	public EventArgs ChangeEventArgs;

	private readonly Dictionary<string, string> translations;

	private readonly CultureInfo[] availableCultures;

	private CultureInfo currentCulture;

	private static readonly CultureInfo DefaultCulture;

	/// <summary>
	/// Lock-free subscribe: if another thread swaps the delegate between the read and
	/// CompareExchange, the returned value differs from expected and the combine is retried on the
	/// newer delegate.
	/// </summary>
	public void AddLanguageChanged(EventHandler handler)
	{
		EventHandler current = languageChanged;
		EventHandler expected;
		do
		{
			expected = current;
			current = Interlocked.CompareExchange(ref languageChanged, (EventHandler)Delegate.Combine(expected, handler), expected);
		}
		while ((object)current != expected);
	}

	/// <summary>
	/// Same retry loop as AddLanguageChanged, removing the handler instead of adding it.
	/// </summary>
	public void RemoveLanguageChanged(EventHandler handler)
	{
		EventHandler current = languageChanged;
		EventHandler expected;
		do
		{
			expected = current;
			current = Interlocked.CompareExchange(ref languageChanged, (EventHandler)Delegate.Remove(expected, handler), expected);
		}
		while ((object)current != expected);
	}

	public Dictionary<string, string> GetTranslations()
	{
		return translations;
	}

	public CultureInfo[] GetAvailableCultures()
	{
		return availableCultures;
	}

	public CultureInfo GetCurrentCulture()
	{
		return currentCulture;
	}

	public void SetCurrentCulture(CultureInfo culture)
	{
		currentCulture = culture;
	}

	public LocalizationManager()
	{
		translations = new Dictionary<string, string>();
		availableCultures = new CultureInfo[9]
		{
			new CultureInfo(StringTable.GetMessage(40340)),
			new CultureInfo(StringTable.GetMessage(16996)),
			new CultureInfo(StringTable.GetMessage(40348)),
			new CultureInfo(StringTable.GetMessage(40356)),
			new CultureInfo(StringTable.GetMessage(40364)),
			new CultureInfo(StringTable.GetMessage(40372)),
			new CultureInfo(StringTable.GetMessage(40380)),
			new CultureInfo(StringTable.GetMessage(40388)),
			new CultureInfo(StringTable.GetMessage(40396))
		};
		// tryParents lets a culture without its own resources fall back to its parent culture's
		// set.
		ResourceSet resourceSet = new ResourceManager(StringTable.GetMessage(40404), Assembly.GetExecutingAssembly()).GetResourceSet(DefaultCulture, createIfNotExists: true, tryParents: true);
		SetCurrentCulture(DefaultCulture);
		foreach (DictionaryEntry item in resourceSet)
		{
			GetTranslations().Add(item.Key.ToString(), item.Value?.ToString());
		}
	}

	public void ChangeLanguage(string language)
	{
		// Clearing first matters: Add throws on a key already present, so reloading without it
		// would fail on the first key shared by both sets.
		GetTranslations().Clear();
		ResourceManager resourceManager = new ResourceManager(StringTable.GetMessage(40404), Assembly.GetExecutingAssembly());
		CultureInfo cultureInfo = new CultureInfo(language);
		ResourceSet resourceSet = resourceManager.GetResourceSet(cultureInfo, createIfNotExists: true, tryParents: true);
		SetCurrentCulture(cultureInfo);
		foreach (DictionaryEntry item in resourceSet)
		{
			GetTranslations().Add(item.Key.ToString(), item.Value?.ToString());
		}
		// Subscribers get a null sender and the public ChangeEventArgs field, which is null unless
		// assigned from outside.
		languageChanged?.Invoke(null, ChangeEventArgs);
	}

	public void AddTranslation(string key, string value)
	{
		// TryAdd keeps an existing value, so a key already loaded from resources is not
		// overwritten.
		GetTranslations().TryAdd(key, value);
	}

	public string Translate(string key)
	{
		// Example: a key with no entry is returned unchanged instead of throwing.
		if (!GetTranslations().ContainsKey(key))
		{
			return key;
		}
		return GetTranslations()[key];
	}

	static LocalizationManager()
	{
		DefaultCulture = new CultureInfo(StringTable.GetMessage(16996));
	}
}
