/*
 * Declares the contract for a shared application context that callers read and write through
 * Get/Set method pairs rather than properties. It holds startup progress as a plain int, UI
 * preferences, event handlers, and the active printer data. It also keeps an integer-keyed map of
 * open slicing sessions and tracks the current session on its own. Beyond state, it offers message
 * display, translation, navigation, cache and memory clearing, and saving of printers and devices.
 * Because it is an interface, call order and null handling are left to implementations.
 */
using System;
using System.Collections.Generic;
using App.Slicing.Session;
using PrinterConnections;
using Labels;
using Melvidor.Settings.Implementations;
using Melvidor.State.Implementations;
using DeviceStorage;
using Notifications;
using RecentPrinters;
using SettingsStorage;
using Lookup.Models;
using Localization;
using Reporting.Named;
using Licensing;

namespace App.State
{
    public interface IApplicationContext
	{
		/// <summary>
		/// Connection-change subscription is a method pair rather than a C# event, so implementers
		/// decide how handlers are stored and invoked.
		/// </summary>
		void AddConnectionChanged(EventHandler handler);
		void RemoveConnectionChanged(EventHandler handler);
		int GetLaunchStep();
		void SetLaunchStep(int step);
		string GetLanguage();
		string GetSoftwareVersion();
		EventHandler<int> GetPercentChangedHandler();
		void SetPercentChangedHandler(EventHandler<int> handler);
		EventHandler<NameEventArgs> GetErrorHandler();
		void SetErrorHandler(EventHandler<NameEventArgs> handler);
		EventHandler GetClosedHandler();
		void SetClosedHandler(EventHandler handler);
		EventHandler GetLoadedHandler();
		void SetLoadedHandler(EventHandler handler);
		RecentPrinterList GetDialogService();
		SavedDeviceStore GetNavigationService();
		/// <summary>
		/// SetWindowsById takes a whole map rather than single entries, and the current session is
		/// read and set separately from this map.
		/// </summary>
		Dictionary<int, ISlicingSession> GetWindowsById();
		void SetWindowsById(Dictionary<int, ISlicingSession> windows);
		ISlicingSession GetCurrentWindow();
		void SetCurrentWindow(ISlicingSession window);
		ILocalizationService GetLocalization();
		void SetLocalization(ILocalizationService localization);
		bool IsInitialized();
		/// <summary>
		/// Each override maps a string key to a pair of strings.
		/// </summary>
		Dictionary<string, Tuple<string, string>> GetResourceOverrides();
		void SetResourceOverrides(Dictionary<string, Tuple<string, string>> overrides);
		/// <summary>
		/// The filter is called with two strings and an object array and answers with a bool.
		/// </summary>
		void SetLogFilter(Func<string, string, object[], bool> filter);
		void ShowMessage(string message);
		void ShowWarning(string message);
		string GetErrorText(LabelKey key);
		string Translate(string key);
		void FreeMemory();
		void ClosePage(PrinterInfo.IPrinterInfo page);
		void NavigateToPage(PrinterInfo.IPrinterInfo page);
		void NavigateToPath(string path);
		void SelectTab(int index);
		void ClearCache();
		/// <summary>
		/// Both save methods take the record by ref, so an implementation may replace the caller's
		/// variable, not only mutate the record it points to.
		/// </summary>
		void SavePrinter(ref SavedWifiPrinter printer, IPrinterConnection connection);
		void SaveDevice(ref SavedWifiDevice device, IPrinterConnection connection);
		AppSettings AppSettings { get; set; }
		bool IsDebugModeEnabled();
		void SetDebugMode(bool enabled);
		ISettingsSaver GetSettingsSaver();
		string GetDataDirectory();
		void SetDataDirectory(string path);
		void ResetState();
		bool GetIsFirstRun();
		void SetIsFirstRun(bool value);
		string GetTheme();
		void SetTheme(string theme);
		int GetFontSize();
		void SetFontSize(int size);
		UserSettings GetUserSettings();
		UpdateManifest GetActivePrinter();
		void SetActivePrinter(UpdateManifest manifest);
		bool HasActivePrinter();
		/// <summary>
		/// The dental edition's flag (configuration DataBase:Accessable): saved printers, bounds on the base plane.
		/// </summary>
		bool IsDatabaseAccessible();
		string AppDataPath { get; }
		void LoadSettings();
		bool IsUpdateAvailable();
		void SetUpdateAvailable(bool value);
		INamedItem GetLogger();
		string GetLogDirectory();
		string GetSerialNumber();
		LicenseInfo GetPrintState();
		void SetPrintState(LicenseInfo state);
		Action GetCloseAction();
		void SetCloseAction(Action action);
	}
}
