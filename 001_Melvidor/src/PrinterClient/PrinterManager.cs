/*
 * Holds the application's shared state and, from a background loop started in the constructor,
 * polls every saved Wi-Fi printer and device for its status. The constructor reads configuration,
 * loads AppSettings from the settings store, builds the saved-device store and recent-printer list
 * under the data root, and then loops every 20 seconds through ClearCache and RefreshMessageCount.
 * ClearCache hands each saved entry to SavePrinter or SaveDevice. These send version and status
 * commands over an IPrinterConnection, merge the answers into the entry's Data and ZcodeData, and
 * raise the handlers set through the setters. Most other members are getters and setters over
 * fields that other parts of the program share.
 */
using App.Slicing.Session;
using App.State;
using App.Telemetry.Reporting;
using DeviceStorage;
using SettingsStorage;
using ILocalizationService = Localization.ILocalizationService;
using Licensing;
using Lookup.Models;
using MachineIdentity;
using Microsoft.Extensions.Configuration;
using Networking;
using Notifications;
using PrinterCatalog;
using PrinterConnections;
using PrinterInfo;
using PrinterInfoReport;
using PrinterSerial;
using Printing.Models;
using RecentPrinters;
using Reporting.Named;
using Settings.Storage;
using StringResources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Labels;
using Wifi.Responses;
using Melvidor.Printers.Enums;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Settings.Implementations;
using Melvidor.State.Implementations;
using Melvidor.Wifi.Commands;
using Melvidor.Wifi.Implementations.JsonClasses;

namespace PrinterClient
{
    /// <summary>
    /// Every instance starts its own endless polling loop in the constructor, so each new instance
    /// adds one more poller.
    /// </summary>
    public class PrinterManager : IApplicationContext
    {
        /// <summary>
        /// Read once in the constructor to load AppSettings, and written back whenever
        /// GetUserSettings adds an entry or the stored default printer is reset.
        /// </summary>
        private readonly ISettingsStore settingsStore;
        private bool isFirstRun;
        private string theme;
        /// <summary>
        /// Besides its getter and setter, this value is the Id that GetUserSettings looks up, so
        /// changing it switches which UserSettings entry decides whether polling runs.
        /// </summary>
        private int fontSize;
        private readonly string logDirectory;
        private LicenseInfo printState;
        private UpdateManifest activePrinter;
        private readonly bool isDatabaseAccessible;
        private string dataRoot;
        /// <summary>
        /// Maps license label keys to resource names. GetErrorText reads it and returns an empty
        /// string for any key the constructor did not fill in.
        /// </summary>
        protected Dictionary<LabelKey, string> Labels;
        /// <summary>
        /// Filled from the VersionNuGet configuration key. GetLanguage returns it, and LoadSettings
        /// passes it to SystemReporter.
        /// </summary>
        protected string serverAddress;
        /// <summary>
        /// Called by SelectTab. The polling loop passes it the number of saved printers that report
        /// a message.
        /// </summary>
        private EventHandler<int> percentChangedHandler;
        /// <summary>
        /// Raised by SavePrinter with the device name when a resin printer newly pauses for a
        /// material warning.
        /// </summary>
        private EventHandler<NameEventArgs> errorHandler;
        /// <summary>
        /// Raised by SavePrinter when a resin printer last stored as paused for a material warning
        /// is seen printing again.
        /// </summary>
        private EventHandler closedHandler;
        private EventHandler loadedHandler;
        private Func<string, string, object[], bool> logFilter;
        private readonly INamedItem logger;
        private readonly IMachineIdentity machineIdentity;
        private bool updateAvailable;
        /// <summary>
        /// Keyed by BaseDevice.Model. On each poll a matching entry is copied to the device's
        /// FirmwareUpdateData. Starts empty.
        /// </summary>
        private Dictionary<string, Tuple<string, string>> resourceOverrides;
        /// <summary>
        /// Key into windowsById for GetCurrentWindow and SetCurrentWindow. SetLaunchStep raises
        /// ConnectionChanged only when this value actually changes.
        /// </summary>
        private int launchStep;
        private bool isUpdating;
        /// <summary>
        /// Recent-printer list stored under AppDataPath. ShowMessage adds entries to it and
        /// ShowWarning removes them.
        /// </summary>
        private readonly RecentPrinterList dialogService;
        /// <summary>
        /// Saved-device store under AppDataPath that the polling loop walks. Entries are found and
        /// updated by serial number.
        /// </summary>
        private readonly SavedDeviceStore navigationService;
        private AppSettings appSettings;
        /// <summary>
        /// Receives the telemetry and report objects built in this class through Save.
        /// </summary>
        private readonly ISettingsSaver settingsSaver;
        private bool debugMode;
        private string dataDirectory;
        /// <summary>
        /// Sessions keyed by launch step; the constructor starts it as an empty dictionary.
        /// </summary>
        private Dictionary<int, ISlicingSession> windowsById;
        private ILocalizationService localization;
        private Action closeAction;

        private event EventHandler ConnectionChanged;

        public bool GetIsFirstRun()
        {
            return this.isFirstRun;
        }

        public void SetIsFirstRun(bool value)
        {
            this.isFirstRun = value;
        }

        public string GetTheme()
        {
            return this.theme;
        }

        public void SetTheme(string value)
        {
            this.theme = value;
        }

        public int GetFontSize()
        {
            return this.fontSize;
        }

        public void SetFontSize(int value)
        {
            this.fontSize = value;
        }

        public string GetLogDirectory()
        {
            return this.logDirectory;
        }

        /// <summary>
        /// The installation's id that the start writes to the registry (none off Windows).
        /// </summary>
        public string GetSerialNumber()
        {
            return RegistrySettings.RegistryStore.OpenSettingsKey()?.GetValue("ID")?.ToString();
        }

        public LicenseInfo GetPrintState()
        {
            return this.printState;
        }

        public void SetPrintState(LicenseInfo value)
        {
            this.printState = value;
        }

        public UserSettings GetUserSettings()
        {
            // The UserSettings entry is found by matching its Id to the fontSize value, not by any
            // user name.
            UserSettings userSettings = this.AppSettings.PerUserSettings.UserSettings.FirstOrDefault<UserSettings>(u => u.Id == this.GetFontSize());
            if (userSettings != null)
            {
                return userSettings;
            }
            // With no match, a default entry with cloud off is added and the whole AppSettings is
            // written back, so the next call finds it. Every poll calls this, so the first poll
            // after the Id changes writes settings.
            userSettings = new UserSettings() { Id = this.GetFontSize(), UseCloud = false, DoNotShowManageType = false };
            this.AppSettings.PerUserSettings.UserSettings.Add(userSettings);
            this.settingsStore.Serialize(this.AppSettings);
            return userSettings;
        }

        public UpdateManifest GetActivePrinter()
        {
            return this.activePrinter;
        }

        public void SetActivePrinter(UpdateManifest value)
        {
            this.activePrinter = value;
        }

        public bool HasActivePrinter()
        {
            return this.activePrinter != null;
        }

        public bool IsDatabaseAccessible()
        {
            return this.isDatabaseAccessible;
        }

        /// <summary>
        /// Same value as DataRoot, which the constructor reads from Data:DataBasePath before the
        /// stores are built on it.
        /// </summary>
        public string AppDataPath
        {
            get
            {
                return this.DataRoot;
            }
        }

        protected string DataRoot
        {
            get
            {
                return this.dataRoot;
            }
            set
            {
                this.dataRoot = value;
            }
        }

        public void AddConnectionChanged(EventHandler handler)
        {
            this.ConnectionChanged += handler;
        }

        public void RemoveConnectionChanged(EventHandler handler)
        {
            this.ConnectionChanged -= handler;
        }

        public EventHandler<int> GetPercentChangedHandler()
        {
            return this.percentChangedHandler;
        }

        public void SetPercentChangedHandler(EventHandler<int> value)
        {
            this.percentChangedHandler = value;
        }

        public EventHandler<NameEventArgs> GetErrorHandler()
        {
            return this.errorHandler;
        }

        public void SetErrorHandler(EventHandler<NameEventArgs> value)
        {
            this.errorHandler = value;
        }

        public EventHandler GetClosedHandler()
        {
            return this.closedHandler;
        }

        public void SetClosedHandler(EventHandler value)
        {
            this.closedHandler = value;
        }

        public EventHandler GetLoadedHandler()
        {
            return this.loadedHandler;
        }

        public void SetLoadedHandler(EventHandler value)
        {
            this.loadedHandler = value;
        }

        private Func<string, string, object[], bool> GetLogFilter()
        {
            return this.logFilter;
        }

        public void SetLogFilter(Func<string, string, object[], bool> value)
        {
            this.logFilter = value;
        }

        private readonly string softwareVersion;

        /// <summary>
        /// The four-part product version from the configuration key AssemblyProductVersion.
        /// </summary>
        public string GetSoftwareVersion()
        {
            return this.softwareVersion;
        }

        public INamedItem GetLogger()
        {
            return this.logger;
        }

        public PrinterManager(IConfiguration configuration, INamedItem logger, IMachineIdentity machineIdentity, ISettingsSaver settingsSaver, ISettingsStore settingsStore, ProfileSourceBase profileSource, ILocalizationService localization)
        {
            // Starts true; only SetUpdateAvailable changes it afterwards.
            this.updateAvailable = true;
            this.settingsStore = settingsStore;
            // ConfigurationBinder.GetValue returns the type's default for a missing key: null for
            // the strings, false for the bool.
            this.serverAddress = ConfigurationBinder.GetValue<string>(configuration, "VersionNuGet");
            this.softwareVersion = ConfigurationBinder.GetValue<string>(configuration, "AssemblyProductVersion");
            this.logger = logger;
            this.machineIdentity = machineIdentity;
            // DataRoot must be set before RecentPrinterList and SavedDeviceStore are created
            // below, since both take AppDataPath.
            this.DataRoot = ConfigurationBinder.GetValue<string>(configuration, "Data:DataBasePath");
            this.isDatabaseAccessible = ConfigurationBinder.GetValue<bool>(configuration, "DataBase:Accessable");
            this.Labels = new Dictionary<LabelKey, string>() { { LabelKey.GNU_PART_OF, "default.gpo.license" }, { LabelKey.GNU_FULL, "default.gplv3.license" }, { LabelKey.GNU_LESSER, "default.lgplv3.license" }, { LabelKey.CUSTOM, "default.custom_component.license" }, { LabelKey.LIBPNG1_6_28, "default.libpng-1.6.28.license" }, { LabelKey.LIBPNG1_6_29, "default.libpng-1.6.29.license" }, { LabelKey.MS_EULA_CLI, "default.microsoft_cli_eula.license" } };
            this.settingsSaver = settingsSaver;
            // AppSettings must be loaded here, before IndexCheck and before the polling loop,
            // which reads it through GetUserSettings.
            this.AppSettings = this.settingsStore.Deserialize();
            this.SetWindowsById(new Dictionary<int, ISlicingSession>());
            this.dialogService = new RecentPrinterList(this.AppDataPath);
            this.navigationService = new SavedDeviceStore(this.AppDataPath, this.IsDatabaseAccessible());
            this.SetResourceOverrides(new Dictionary<string, Tuple<string, string>>());
            // The stored default printer is kept only if some listed profile has that model number
            // and lacks extended features. Otherwise it is reset to PrinterModel.None and saved.
            if (!this.IndexCheck(this.AppSettings.DefaultPrinter, profileSource.ListProfiles()))
            {
                this.AppSettings.DefaultPrinter = (int)PrinterModel.None;
                this.settingsStore.Serialize(this.AppSettings);
            }
            // Starts a loop that polls and then waits 20000 ms, for the life of the process. Any
            // exception from a round is swallowed. Because ClearCache runs first, a throw there
            // skips RefreshMessageCount for that round. The loop starts before localization is set
            // below, but neither call in it uses localization.
            Task.Factory.StartNew(async () =>
            {
                while (true)
                {
                    try
                    {
                        this.ClearCache();
                        this.RefreshMessageCount();
                    }
                    catch
                    {
                    }
                    await Task.Delay(20000);
                }
            });
            this.SetLocalization(localization);
            // The language stored in AppSettings is applied once here at start.
            this.GetLocalization().ChangeLanguage(this.AppSettings.Language);
            // logDirectory holds whatever the logger's Render returns, and it is fixed from here
            // on.
            this.logDirectory = this.GetLogger().Render();
        }

        private bool IndexCheck(int index, IEnumerable<PrinterBase> p)
        {
            // True when any profile's model, as an int, equals index and that profile has no
            // extended features. An empty profile list gives false.
            return p.Any<PrinterBase>(printer => (int)printer.GetPrinterModel() == index && !printer.HasExtendedFeatures());
        }

        public void LoadSettings()
        {
            // Runs the report save on a pool thread and discards any exception, so a failed report
            // never reaches the caller. The SystemReporter gets the logger, the machine identity
            // and the VersionNuGet value.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    this.GetSettingsSaver().Save(new SystemReporter(this.GetLogger(), this.machineIdentity, this.serverAddress));
                }
                catch
                {
                }
            });
        }

        public bool IsUpdateAvailable()
        {
            return this.updateAvailable;
        }

        public void SetUpdateAvailable(bool value)
        {
            this.updateAvailable = value;
        }

        private void RefreshMessageCount()
        {
            // Counts saved printers whose HasMessage is true, with no hardware filter, and hands
            // the count to SelectTab. For example, three printers of which one has a message give
            // 1.
            int count = this.GetNavigationService().GetPrinters(default(HardwareVersion?)).Count<IPrinterInfo>(p => p.HasMessage());
            this.SelectTab(count);
        }

        public Dictionary<string, Tuple<string, string>> GetResourceOverrides()
        {
            return this.resourceOverrides;
        }

        public void SetResourceOverrides(Dictionary<string, Tuple<string, string>> value)
        {
            this.resourceOverrides = value;
        }

        public int GetLaunchStep()
        {
            return this.launchStep;
        }

        public void SetLaunchStep(int value)
        {
            if (this.launchStep == value)
            {
                return;
            }
            this.launchStep = value;
            // The sender is the new step boxed as an int and the event arguments are null, so
            // handlers must read the step from the sender.
            this.ConnectionChanged?.Invoke(this.launchStep, null);
        }

        public string GetLanguage()
        {
            // Returns the VersionNuGet configuration value held in serverAddress.
            return this.serverAddress;
        }

        public bool IsUpdating
        {
            get
            {
                return this.isUpdating;
            }
            set
            {
                this.isUpdating = value;
            }
        }

        public RecentPrinterList GetDialogService()
        {
            return this.dialogService;
        }

        public SavedDeviceStore GetNavigationService()
        {
            return this.navigationService;
        }

        public AppSettings AppSettings
        {
            get
            {
                return this.appSettings;
            }
            set
            {
                this.appSettings = value;
            }
        }

        public ISettingsSaver GetSettingsSaver()
        {
            return this.settingsSaver;
        }

        public bool IsDebugModeEnabled()
        {
            return this.debugMode;
        }

        public void SetDebugMode(bool value)
        {
            this.debugMode = value;
        }

        public string GetDataDirectory()
        {
            return this.dataDirectory;
        }

        public void SetDataDirectory(string value)
        {
            this.dataDirectory = value;
        }

        public Dictionary<int, ISlicingSession> GetWindowsById()
        {
            return this.windowsById;
        }

        public void SetWindowsById(Dictionary<int, ISlicingSession> value)
        {
            this.windowsById = value;
        }

        public ISlicingSession GetCurrentWindow()
        {
            // Throws KeyNotFoundException when no session has been stored for the current launch
            // step.
            return this.GetWindowsById()[this.launchStep];
        }

        public void SetCurrentWindow(ISlicingSession value)
        {
            // The indexer adds or replaces the session for the current step.
            this.GetWindowsById()[this.launchStep] = value;
        }

        public ILocalizationService GetLocalization()
        {
            return this.localization;
        }

        public void SetLocalization(ILocalizationService value)
        {
            this.localization = value;
        }

        public bool IsInitialized()
        {
            // True only when running on macOS.
            return RuntimeInformation.IsOSPlatform(OSPlatform.OSX);
        }

        public string GetErrorText(LabelKey key)
        {
            // The tabs ask for their start state under the tab keys (None, All, Melvidor, Cloud, ...),
            // which hold no text here: they start with none, and the page opens its default view.
            return this.Labels.TryGetValue(key, out string text) ? text : string.Empty;
        }

        public string Translate(string key)
        {
            return this.GetLocalization().Translate(key);
        }

        public void AddOrUpdatePrinter(IPrinterInfo printer)
        {
            // Entries without a serial number are ignored, since every lookup in the store below
            // goes by serial number.
            if (printer == null || string.IsNullOrEmpty(printer.SerialNumber))
            {
                return;
            }
            // For a known serial only the IP is copied to the stored entry; the other fields of
            // the incoming printer are dropped.
            if (this.GetNavigationService().ContainsSerialNumber(printer.SerialNumber))
            {
                this.GetNavigationService().GetBySerialNumber(printer.SerialNumber).Ip = printer.Ip;
            }
            else
            {
                this.GetNavigationService().Add(printer);
            }
        }

        public void NavigateToPage(IPrinterInfo printer)
        {
            this.GetNavigationService().Update(printer);
        }

        public void ClosePage(IPrinterInfo printer)
        {
            this.GetNavigationService().Delete(printer);
        }

        public void NavigateToPath(string serial)
        {
            IPrinterInfo printer = this.GetNavigationService().GetBySerialNumber(serial);
            // An unknown serial does nothing. A known one is updated and a serial telemetry record
            // is saved, with the hardware version narrowed to a byte.
            if (printer != null)
            {
                this.GetNavigationService().Update(printer);
                this.GetSettingsSaver().Save(new PrinterSerialTelemetry(serial, (byte)printer.HardwareVersion));
            }
        }

        public void ShowMessage(string value)
        {
            this.GetDialogService().AddRecent(value);
        }

        public void ShowWarning(string value)
        {
            this.GetDialogService().RemoveRecent(value);
        }

        public void SelectTab(int value)
        {
            // Copied to a local so the null check and the call see the same delegate.
            EventHandler<int> percentChanged = this.GetPercentChangedHandler();

            if (null != percentChanged)
            {
                percentChanged(this, value);
            }
        }

        public void ClearCache()
        {
            // Polling is skipped in debug mode or when the current user setting uses the cloud.
            // SavePrinter and SaveDevice repeat the same check.
            if (this.IsDebugModeEnabled() || this.GetUserSettings().UseCloud)
                return;
            // Each saved entry is polled in parallel on its own new connection, which is disposed
            // after that entry. Entries that are not SavedWifiPrinter are cast to SavedWifiDevice;
            // any other type throws, which ends the round in the constructor's loop.
            Parallel.ForEach((IEnumerable<IPrinterInfo>)this.GetNavigationService().GetPrinters(default(HardwareVersion?)), p =>
            {
                PrinterConnection connection = new PrinterConnection();

                if (p is SavedWifiPrinter)
                {
                    SavedWifiPrinter printer = (SavedWifiPrinter)p;
                    this.SavePrinter(ref printer, connection);
                }
                else
                {
                    SavedWifiDevice device = (SavedWifiDevice)p;
                    this.SaveDevice(ref device, connection);
                }
                connection.Dispose();
            });
            // Runs only after every entry has been polled, passing null to the store's Remove.
            this.GetNavigationService().Remove(null);
        }

        public void SavePrinter(ref SavedWifiPrinter device, IPrinterConnection connection)
        {
            if (this.IsDebugModeEnabled() || this.GetUserSettings().UseCloud)
                return;
            // Each later send in this method is preceded by its own Connect to the same IP with an
            // empty second argument.
            if (!connection.Connect(device.Ip, ""))
            {
                device.IsResponding = false;
                return;
            }
            PrinterBase basePrinter = device.BasePrinter;
            StatusCommand deviceContentSmallerCommand;
            // The version query comes first because the firmware it returns decides which status
            // command follows.
            VersionCommand printerFirmwareVersionCommand = new VersionCommand();
            if (!connection.SendCommands(device.SerialNumber, new Command[1]
            {
                printerFirmwareVersionCommand
            }))
            {
                device.IsResponding = false;
                return;
            }
            // Merges the version answer into device.Data, where the firmware value is read next.
            WifiDeviceExtensions.ApplyResponse(device, printerFirmwareVersionCommand.Response);
            bool hasNewerFirmware = false;
            if (basePrinter.IsResin)
            {
                int result;
                // Resin firmware is read as an integer; text that does not parse gives 0 and
                // passes. Values 20010 to 20014 mark the device unsupported and stop the poll
                // before any status query. For example, 20012 stops the poll and 20015 goes on.
                int.TryParse((string)device[Melvidor.Wifi.Enums.VersionType.firmware.ToString()], out result);
                if (result != 0 && result >= 20010 && result < 20015)
                {
                    device.IsUnsupportedFirmware = true;
                    return;
                }
                deviceContentSmallerCommand = this.ResinStatusCommand;
            }
            else
            {
                // Non-resin firmware is read as a Version. Text that does not parse falls back to
                // the version ParseVersion builds.
                Version actualVersion = ParseVersion(device[Melvidor.Wifi.Enums.VersionType.firmware.ToString()].ToString());
                hasNewerFirmware = new Version("4.2.3.1").CompareTo(actualVersion) < 1;
                // Wi-Fi capable models get the nine-field query. Others get the eight-field query
                // on newer firmware and the six-field legacy query otherwise. Each property builds
                // a new command, so the response must be read from this local, not from the
                // property again.
                deviceContentSmallerCommand = basePrinter.SupportsWifi() ? this.WifiStatusCommand : (hasNewerFirmware ? this.ExtendedStatusCommand : this.LegacyStatusCommand);
            }
            // Cleared here, since any firmware that reaches this point is accepted.
            device.IsUnsupportedFirmware = false;
            if (!connection.Connect(device.Ip, "") || !connection.SendCommands(device.SerialNumber, new Command[1]
            {
                deviceContentSmallerCommand
            }))
            {
                device.IsResponding = false;
                return;
            }
            List<KeyValueMap> fields = deviceContentSmallerCommand.Response.fields;
            // The answer is applied only if its serial number, run through ToSerialNumber, equals
            // the stored one, so a different printer answering at the saved IP does not overwrite
            // this entry. A response with no fields also returns here, leaving IsResponding as it
            // was.
            if (fields?.FirstOrDefault<KeyValueMap>(x => x.name == Melvidor.Wifi.Enums.Status.serialNumber.ToString())?.value.ToString().ToSerialNumber() != device.SerialNumber)
                return;
            WifiDeviceExtensions.ApplyResponse(device, deviceContentSmallerCommand.Response);
            bool isPrinting = false;
            bool isPaused = false;
            string printerStatusKey = Melvidor.Wifi.Enums.Status.printerStatus.ToString();
            string printingInProgressKey = Melvidor.Wifi.Enums.Status.printingInProgress.ToString();
            // printerStatus tells printing from paused. printingInProgress equal to 1 also counts
            // as printing, for the queries that return it.
            if (device.Data.ContainsKey(printerStatusKey))
            {
                isPrinting = (string)device[printerStatusKey] == Melvidor.Wifi.Enums.PrinterStatus.printing.ToString();
                isPaused = (string)device[printerStatusKey] == Melvidor.Wifi.Enums.PrinterStatus.printing_paused.ToString();
            }
            if (device.Data.ContainsKey(printingInProgressKey))
                isPrinting |= Convert.ToInt32(device.Data[printingInProgressKey]) == 1;
            // Print details are fetched only while printing or paused. A failed Connect here skips
            // them, but the rest of the poll goes on.
            if (isPrinting || isPaused)
            {
                if (connection.Connect(device.Ip, ""))
                {
                    List<Command> commandList = new List<Command>();
                    PrintStatusCommand printStatus = new PrintStatusCommand();
                    commandList.Add(printStatus);
                    // The pause query is always built but sent only when the printer is paused.
                    PauseStatusCommand pauseStatus = new PauseStatusCommand(new Melvidor.Wifi.Enums.PauseStatus[1]);
                    if (isPaused)
                        commandList.Add(pauseStatus);
                    // The send result is not checked; UpdatePrintStatus returns early on a null or
                    // unsuccessful response.
                    connection.SendCommands(device.SerialNumber, commandList.ToArray());
                    this.UpdatePrintStatus(ref device, printStatus.Response);
                    // PauseReason still holds the previous poll's value here, so this fires when a
                    // resin printer that was paused for a material warning is printing again.
                    if (device.PauseReason == (int)Melvidor.Wifi.Enums.PauseReason.MaterialWarning && isPrinting && basePrinter.IsResin)
                    {
                        EventHandler closed = this.GetClosedHandler();
                        if (null != closed)
                        {
                            closed(this, EventArgs.Empty);
                        }
                    }
                    // Printing clears the stored reason, so the next material-warning pause counts
                    // as new.
                    if (isPrinting)
                        device.PauseReason = (int)Melvidor.Wifi.Enums.PauseReason.None;
                    if (isPaused)
                    {
                        Melvidor.Wifi.Implementations.JsonClasses.ResponseType pauseResponse = pauseStatus.Response;
                        // A paused printer whose pause answer is missing or unsuccessful loses its
                        // pause message. The rest of the poll is then skipped: overrides,
                        // failsafe, clock and telemetry.
                        if (pauseResponse == null || !pauseResponse.status.HasValue || pauseStatus.Response.status.Value != (int)Melvidor.Wifi.Enums.ResponseStatus.SUCCESS)
                        {
                            device.PauseMessage = null;
                            return;
                        }
                    }
                    if (isPaused)
                    {
                        WifiDeviceExtensions.ApplyResponse(device, pauseStatus.Response);
                        // A missing pause reason reads as 0.
                        int pauseReasonCode = Convert.ToInt32(device[Melvidor.Wifi.Enums.PauseStatus.pauseReason.ToString()] ?? 0);
                        Melvidor.Wifi.Enums.PauseReason pauseReason = (Melvidor.Wifi.Enums.PauseReason)pauseReasonCode;
                        // Raises the error handler with the device name only on the change from no
                        // reason to a material warning on a resin printer. Storing the reason next
                        // keeps it from firing again on later polls while the pause lasts.
                        if (device.PauseReason == (int)Melvidor.Wifi.Enums.PauseReason.None && pauseReason == Melvidor.Wifi.Enums.PauseReason.MaterialWarning && basePrinter.IsResin)
                        {
                            EventHandler<NameEventArgs> nameEventHandler = this.GetErrorHandler();
                            if (null != nameEventHandler)
                            {
                                nameEventHandler(this, new NameEventArgs()
                                {
                                    Name = device.Name,
                                });
                            }
                        }
                        device.PauseReason = pauseReasonCode;
                        // Only a material warning leaves a message, set to the enum name; any
                        // other reason clears it.
                        device.PauseMessage = pauseReason != Melvidor.Wifi.Enums.PauseReason.MaterialWarning ? null : pauseReason.ToString();
                    }
                }
            }
            else
            {
                // Idle printers lose the pause message and all job data, so the values
                // UpdatePrintStatus adds only when absent start fresh with the next job.
                device.PauseMessage = null;
                device.ZcodeData.Clear();
            }
            if (this.GetResourceOverrides().ContainsKey(device.BaseDevice.Model))
            {
                device.FirmwareUpdateData = this.GetResourceOverrides()[device.BaseDevice.Model];
            }
            if ((device.BaseDevice.HardwareVersion == Melvidor.Printers.Enums.HardwareVersion.M200Plus_V01 || device.BaseDevice.HardwareVersion == Melvidor.Printers.Enums.HardwareVersion.M300Plus_V01 || device.BaseDevice.HardwareVersion == Melvidor.Printers.Enums.HardwareVersion.M300Dual_V01) & hasNewerFirmware)
            {
                // Convert.ToInt32 turns a missing (null) value into 0, so absent fields count as
                // code 0.
                int alertReasonCode = Convert.ToInt32(device[Melvidor.Wifi.Enums.Status.failsafeAlertReason.ToString()]);
                int alertSourceCode = Convert.ToInt32(device[Melvidor.Wifi.Enums.Status.failsafeAlertSource.ToString()]);
                if (alertReasonCode >= 0 && alertSourceCode >= 0)
                {
                    // Codes with no enum member are named Unknown. ErrorCode joins source then
                    // reason as text; for example, source 3 and reason 12 give 312.
                    string alertReason = Enum.IsDefined(typeof(Melvidor.Wifi.Enums.FailsafeAlertReason), alertReasonCode) ? ((Melvidor.Wifi.Enums.FailsafeAlertReason)alertReasonCode).ToString() : Melvidor.Wifi.Enums.FailsafeAlertReason.Unknown.ToString();
                    string alertSource = Enum.IsDefined(typeof(Melvidor.Wifi.Enums.FailsafeAlertSource), alertSourceCode) ? ((Melvidor.Wifi.Enums.FailsafeAlertSource)alertSourceCode).ToString() : Melvidor.Wifi.Enums.FailsafeAlertSource.Unknown.ToString();
                    device.FirmwareFailsafeMessage = new FirmwareFailsafeReason()
                    {
                        FailsafeAlertReason = alertReason,
                        FailsafeAlertSource = alertSource,
                        ErrorCode = string.Concat(alertSourceCode.ToString(), alertReasonCode.ToString())
                    };
                }
                else
                {
                    // A negative code in either field clears the message.
                    device.FirmwareFailsafeMessage = null;
                }
            }
            else
            {
                // A missing failsafeReason reads as -1 before the cast.
                Melvidor.Wifi.Enums.FailsafeReason failsafeReason = (Melvidor.Wifi.Enums.FailsafeReason)Convert.ToInt32(device[Melvidor.Wifi.Enums.Status.failsafeReason.ToString()] ?? -1);
                // Any reason other than None is shown by its enum name, the critical hotend name
                // first passing through a Replace; None clears the message.
                if (failsafeReason == Melvidor.Wifi.Enums.FailsafeReason.FailsafeCriticalHotendTemperature)
                    device.FirmwareMessage = Melvidor.Wifi.Enums.FailsafeReason.FailsafeCriticalHotendTemperature.ToString().Replace("Failsafe Critical ", "");
                else
                    device.FirmwareMessage = failsafeReason != Melvidor.Wifi.Enums.FailsafeReason.None ? failsafeReason.ToString() : null;
            }
            List<KeyValueMap> responseFields = deviceContentSmallerCommand.Response.fields;
            // Of the four status queries only ResinStatusCommand requests
            // currentPrinterSystemTime. When the field is absent this is null and the clock step
            // is skipped.
            string printerTimeText = (responseFields != null ? responseFields.FirstOrDefault<KeyValueMap>(x => x.name == Melvidor.Wifi.Enums.Status.currentPrinterSystemTime.ToString())?.value.ToString() : null);
            long unixTime;
            if (!string.IsNullOrWhiteSpace(printerTimeText) && long.TryParse(printerTimeText, out unixTime))
            {
                // The value is milliseconds since the Unix epoch, and integer division drops the
                // millisecond part. For example, 1700000000123 becomes 1700000000 seconds.
                DateTime printerTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTime / 1000L);
                DateTime utcNow = DateTime.UtcNow;
                // The clock is reset only when it is more than 60 minutes off either way and a new
                // connection opens.
                if (Math.Abs((DateTime.UtcNow - printerTime).TotalMinutes) > 60.0 && connection.Connect(device.Ip, ""))
                {
                    // SYTM takes month, day, hour and minute as two digits each and then the
                    // four-digit year, all in UTC. For example, month 3, day 5 at 14:07 give
                    // 03051407 followed by the year.
                    SetSettingCommand setSettingCommand = new SetSettingCommand(new KeyValuePair<string, object>[1]
                    {
                        new KeyValuePair<string, object>("SYTM", $"{utcNow.Month:00}{utcNow.Day:00}{utcNow.Hour:00}{utcNow.Minute:00}{utcNow.Year}")
                    });
                    if (!connection.SendCommands(device.SerialNumber, new Command[1]
                    {
                        setSettingCommand
                    }))
                    {
                        // A failed clock send marks the device unresponsive, but the telemetry
                        // below is still saved.
                        device.IsResponding = false;
                    }
                }
            }
            ISettingsSaver saver = this.GetSettingsSaver();
            // Name, model and firmware are read from device.Data under the VersionType keys the
            // version answer filled; a missing key gives null.
            SavedWifiPrinter savedWifiPrinter1 = device;
            string printerName;
            if (savedWifiPrinter1 == null)
            {
                printerName = null;
            }
            else
            {
                Dictionary<string, object> data = savedWifiPrinter1.Data;
                if (data == null)
                {
                    printerName = null;
                }
                else
                {
                    KeyValuePair<string, object> keyValuePair = data.FirstOrDefault<KeyValuePair<string, object>>(x => x.Key == Melvidor.Wifi.Enums.VersionType.name.ToString());
                    printerName = keyValuePair.Value?.ToString();
                }
            }
            SavedWifiPrinter savedWifiPrinter2 = device;
            string printerModel;
            if (savedWifiPrinter2 == null)
            {
                printerModel = null;
            }
            else
            {
                Dictionary<string, object> data = savedWifiPrinter2.Data;
                if (data == null)
                {
                    printerModel = null;
                }
                else
                {
                    KeyValuePair<string, object> keyValuePair = data.FirstOrDefault<KeyValuePair<string, object>>(x => x.Key == Melvidor.Wifi.Enums.VersionType.model.ToString());
                    printerModel = keyValuePair.Value?.ToString();
                }
            }
            SavedWifiPrinter savedWifiPrinter3 = device;
            string firmware;
            if (savedWifiPrinter3 == null)
            {
                firmware = null;
            }
            else
            {
                Dictionary<string, object> data = savedWifiPrinter3.Data;
                if (data == null)
                {
                    firmware = null;
                }
                else
                {
                    KeyValuePair<string, object> keyValuePair = data.FirstOrDefault<KeyValuePair<string, object>>(x => x.Key == Melvidor.Wifi.Enums.VersionType.firmware.ToString());
                    firmware = keyValuePair.Value?.ToString();
                }
            }
            // Nozzle size and serial are null when the device or its base printer is missing.
            string nozzleSize = device?.BasePrinter?.NozzleDiameter;
            string serialNumber = device?.SerialNumber;
            HardwareVersion? hardwareVersion = device?.HardwareVersion;
            // hardwareVersion.Value throws if the device or its HardwareVersion is null.
            PrinterInfoTelemetry performanceModel = new PrinterInfoTelemetry(printerName, printerModel, firmware, nozzleSize, serialNumber, (byte)hardwareVersion.Value);
            // A telemetry record is saved on every poll that gets this far.
            saver.Save(performanceModel);
        }

        private static Version ParseVersion(string value)
        {
            Version result;
            if (!Version.TryParse(value, out result))
            {
                // Used when the firmware text is not a valid version; the fallback version text
                // comes from the string table.
                return new Version(StringTable.GetMessage(69212));
            }
            return result;
        }

        public void SaveDevice(ref SavedWifiDevice device, IPrinterConnection connection)
        {
            if (this.IsDebugModeEnabled() || this.GetUserSettings().UseCloud)
                return;
            if (!connection.Connect(device.Ip, ""))
            {
                device.IsResponding = false;
                return;
            }
            // Marked responding as soon as Connect succeeds; a failed send below sets it back to
            // false.
            device.IsResponding = true;
            DeviceStatusCommand deviceStatusCommand = new DeviceStatusCommand();
            VersionCommand printerFirmwareVersionCommand = new VersionCommand();
            // Status and version are sent together in one batch, unlike the two separate steps in
            // SavePrinter.
            if (!connection.SendCommands(device.SerialNumber, new Command[2]
            {
                deviceStatusCommand,
                printerFirmwareVersionCommand
            }))
            {
                device.IsResponding = false;
                return;
            }

            device.IsResponding = true;
            WifiDeviceExtensions.ApplyResponse(device, deviceStatusCommand.Response);
            WifiDeviceExtensions.ApplyResponse(device, printerFirmwareVersionCommand.Response);
            // Only a device reporting deviceState smoothing is queried further, on a fresh
            // connection. Its fields are kept under the SmoothingStatus key by StoreValues.
            if ((string)device[Melvidor.Wifi.Enums.DeviceStatus.deviceState.ToString()] == Melvidor.Wifi.Enums.DeviceState.smoothing.ToString() && connection.Connect(device.Ip, ""))
            {
                SmoothingStatusCommand smoothingStatusCommand = new SmoothingStatusCommand();
                if (connection.SendCommands(device.SerialNumber, new Command[1]
                {
                    smoothingStatusCommand
                }))
                    this.StoreValues(ref device, smoothingStatusCommand.Response, typeof(Melvidor.Wifi.Enums.SmoothingStatus));
            }
            // As in SavePrinter, a model listed in the overrides gets that entry as its
            // FirmwareUpdateData.
            if (this.GetResourceOverrides().ContainsKey(device.BaseDevice.Model))
                device.FirmwareUpdateData = this.GetResourceOverrides()[device.BaseDevice.Model];
        }

        /// <summary>
        /// Each get returns a new nine-field query. Its fields include the second material and the
        /// failsafe alert pair, but not failsafeReason.
        /// </summary>
        private StatusCommand WifiStatusCommand
        {
            get
            {
                return new StatusCommand(new Melvidor.Wifi.Enums.Status[9]
                {
                    Melvidor.Wifi.Enums.Status.printerStatus,
                    Melvidor.Wifi.Enums.Status.storageBytesFree,
                    Melvidor.Wifi.Enums.Status.storageBytesTotal,
                    Melvidor.Wifi.Enums.Status.currentMaterialId,
                    Melvidor.Wifi.Enums.Status.serialNumber,
                    Melvidor.Wifi.Enums.Status.currentSecondMaterialId,
                    Melvidor.Wifi.Enums.Status.printingInProgress,
                    Melvidor.Wifi.Enums.Status.failsafeAlertReason,
                    Melvidor.Wifi.Enums.Status.failsafeAlertSource
                });
            }
        }

        /// <summary>
        /// Six fields for older firmware. Uses currentMaterial and failsafeReason in place of
        /// material ids and the alert fields.
        /// </summary>
        private StatusCommand LegacyStatusCommand
        {
            get
            {
                return new StatusCommand(new Melvidor.Wifi.Enums.Status[6]
                {
                    Melvidor.Wifi.Enums.Status.printerStatus,
                    Melvidor.Wifi.Enums.Status.storageBytesFree,
                    Melvidor.Wifi.Enums.Status.storageBytesTotal,
                    Melvidor.Wifi.Enums.Status.currentMaterial,
                    Melvidor.Wifi.Enums.Status.failsafeReason,
                    Melvidor.Wifi.Enums.Status.serialNumber
                });
            }
        }

        private StatusCommand ExtendedStatusCommand
        {
            get
            {
                return new StatusCommand(new Melvidor.Wifi.Enums.Status[8]
                {
                    Melvidor.Wifi.Enums.Status.printerStatus,
                    Melvidor.Wifi.Enums.Status.storageBytesFree,
                    Melvidor.Wifi.Enums.Status.storageBytesTotal,
                    Melvidor.Wifi.Enums.Status.currentMaterialId,
                    Melvidor.Wifi.Enums.Status.serialNumber,
                    Melvidor.Wifi.Enums.Status.printingInProgress,
                    Melvidor.Wifi.Enums.Status.failsafeAlertReason,
                    Melvidor.Wifi.Enums.Status.failsafeAlertSource
                });
            }
        }

        /// <summary>
        /// Nine fields for resin printers. It is the only query with the printer clock and
        /// materialLeft, and it has no printingInProgress.
        /// </summary>
        private StatusCommand ResinStatusCommand
        {
            get
            {
                return new StatusCommand(new Melvidor.Wifi.Enums.Status[9]
                {
                    Melvidor.Wifi.Enums.Status.printerStatus,
                    Melvidor.Wifi.Enums.Status.storageBytesFree,
                    Melvidor.Wifi.Enums.Status.storageBytesTotal,
                    Melvidor.Wifi.Enums.Status.currentMaterial,
                    Melvidor.Wifi.Enums.Status.failsafeReason,
                    Melvidor.Wifi.Enums.Status.serialNumber,
                    Melvidor.Wifi.Enums.Status.currentPrinterSystemTime,
                    Melvidor.Wifi.Enums.Status.currentMaterialId,
                    Melvidor.Wifi.Enums.Status.materialLeft
                });
            }
        }

        private void StoreValues(
          ref SavedWifiDevice device,
          Melvidor.Wifi.Implementations.JsonClasses.ResponseType command_response,
          Type enumtype)
        {

            // Rejects non-enum types up front, since field names are checked against the enum's
            // members.
            if (!enumtype.IsEnum)
                throw new ArgumentException("StoreValues Type param is not Enum type");
            // A null response or an explicit non-success status leaves the data as it was; a
            // response without a status counts as success.
            if (command_response == null || command_response.status.HasValue && command_response.status.Value != (int)Melvidor.Wifi.Enums.ResponseStatus.SUCCESS)
                return;
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // A field is kept only if Enum.Parse accepts its name, case-insensitively. Other
            // names, and a second field whose name was already kept, throw and are skipped.
            foreach (KeyValueMap field in command_response.fields)
            {
                try
                {
                    System.Enum.Parse(enumtype, field.name, true);
                    dictionary.Add(field.name, field.value);
                }
                catch
                {
                }
            }
            // The kept fields are stored as one nested dictionary under the enum type's name,
            // replacing the previous one whole.
            if (!device.Data.ContainsKey(enumtype.Name))
                device.Data.Add(enumtype.Name, dictionary);
            else
                device[enumtype.Name] = dictionary;
        }

        private void UpdatePrintStatus(
          ref SavedWifiPrinter device,
          Melvidor.Wifi.Implementations.JsonClasses.ResponseType command_response)
        {
            // Same status gate as StoreValues: null or explicitly unsuccessful answers change
            // nothing.
            if (command_response == null || command_response.status.HasValue && command_response.status.Value != (int)Melvidor.Wifi.Enums.ResponseStatus.SUCCESS)
                return;
            foreach (KeyValueMap field in command_response.fields)
            {
                // A field name that is not a PrintStatus member throws out of this method and so
                // out of the device's poll.
                Melvidor.Wifi.Enums.PrintStatus result = (Melvidor.Wifi.Enums.PrintStatus)Enum.Parse(typeof(Melvidor.Wifi.Enums.PrintStatus), field.name, true);
                if (result == Melvidor.Wifi.Enums.PrintStatus.progress)
                {
                    // progress and filename are overwritten on every poll.
                    if (!device.ZcodeData.ContainsKey(field.name))
                        device.ZcodeData.Add(field.name, field.value);
                    device.ZcodeData[field.name] = field.value;
                }
                else if (result == Melvidor.Wifi.Enums.PrintStatus.filename)
                {
                    if (!device.ZcodeData.ContainsKey(field.name))
                        device.ZcodeData.Add(field.name, field.value);
                    device.ZcodeData[field.name] = field.value;
                }
                else if (result == Melvidor.Wifi.Enums.PrintStatus.metadata)
                    this.ApplyMetadata(ref device, field.value.ToString());
                else if (result == Melvidor.Wifi.Enums.PrintStatus.userSettings)
                {
                    // userSettings holds Base64 JSON. Material usage and nozzle diameter are added
                    // only if absent, so they keep their first value until ZcodeData is cleared
                    // while the printer is idle.
                    byte[] bytes = Convert.FromBase64String(field.value.ToString());
                    if (bytes.Length != 0)
                    {
                        ReportToJson reportToJson = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportToJson>(Encoding.UTF8.GetString(bytes));
                        if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.materialUsage.ToString()))
                            device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.materialUsage.ToString(), reportToJson.MaterialWeight);
                        if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.nozzleDiameter.ToString()))
                            device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.nozzleDiameter.ToString(), reportToJson.NozzleDiameter);
                    }
                }
            }
        }

        private void ApplyMetadata(ref SavedWifiPrinter device, string metadataBase64)
        {
            // Empty or whitespace input, and text that decodes to nothing, are ignored.
            if (string.IsNullOrWhiteSpace(metadataBase64))
                return;
            string str = Encoding.UTF8.GetString(Convert.FromBase64String(metadataBase64));
            if (string.IsNullOrEmpty(str))
                return;
            // Resin printers use their own metadata shape. Others choose by ZCodeType, and any
            // type besides ZCodeX, ZCodeX2 and AmCoe throws.
            if (((PrinterBase)(object)device.BaseDevice).IsResin)
            {
                Melvidor.ZCode.Implementation.ZCodex.ResinMetadata resinMetadata = Newtonsoft.Json.JsonConvert.DeserializeObject<Melvidor.ZCode.Implementation.ZCodex.ResinMetadata>(str);
                this.StoreMetadata(ref device, resinMetadata.Material, resinMetadata.PrintTime, resinMetadata.Pauses);
            }
            else
            {
                switch (((PrinterBase)(object)device.BaseDevice).ZCodeType)
                {
                    case Melvidor.Printers.Enums.ZCodeType.ZCodeX:
                        Melvidor.ZCode.Implementation.ZCodex.ZCodeMetadata zcodeMetadata = Newtonsoft.Json.JsonConvert.DeserializeObject<Melvidor.ZCode.Implementation.ZCodex.ZCodeMetadata>(str);
                        // ZCodeX metadata carries pauses. The ZCodeX2 and AmCoe shape does not, so
                        // StoreMetadataX2 writes no pauses entry.
                        this.StoreMetadata(ref device, zcodeMetadata.Materials, zcodeMetadata.PrintTime, zcodeMetadata.Pauses);
                        break;
                    case Melvidor.Printers.Enums.ZCodeType.ZCodeX2:
                    case Melvidor.Printers.Enums.ZCodeType.AmCoe:
                        Melvidor.ZCode.Implementation.ZCodex.ZCodeX2Metadata zcodeX2Metadata = Newtonsoft.Json.JsonConvert.DeserializeObject<Melvidor.ZCode.Implementation.ZCodex.ZCodeX2Metadata>(str);
                        this.StoreMetadataX2(ref device, zcodeX2Metadata.Materials, zcodeX2Metadata.PrintTime);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private void StoreMetadata(ref SavedWifiPrinter device, params object[] objects)
        {
            // objects holds material or materials, print time and pauses, in that order. When the
            // first item is a Material array, its first name becomes the material; anything else
            // is stored as the material as it is. An empty array throws on the first index.
            Melvidor.ZCode.Implementation.ZCodex.Material[] materialArray = objects[0] as Melvidor.ZCode.Implementation.ZCodex.Material[];
            object obj = materialArray != null ? materialArray[0].Name : objects[0];
            // A second array entry becomes the support material. One set by an earlier call stays
            // until ZcodeData is cleared, since a single-material job does not remove it.
            if (materialArray != null && materialArray.Length > 1)
            {
                if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.supportMaterial.ToString()))
                    device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.supportMaterial.ToString(), ((Melvidor.ZCode.Implementation.ZCodex.Material[])objects[0])[1].Name);
                else
                    device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.supportMaterial.ToString()] = ((Melvidor.ZCode.Implementation.ZCodex.Material[])objects[0])[1].Name;
            }
            if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.material.ToString()))
                device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.material.ToString(), obj);
            else
                device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.material.ToString()] = obj;
            if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.printingTimeTotal.ToString()))
                device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.printingTimeTotal.ToString(), objects[1]);
            else
                device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.printingTimeTotal.ToString()] = objects[1];
            if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.pauses.ToString()))
                device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.pauses.ToString(), objects[2]);
            else
                device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.pauses.ToString()] = objects[2];
        }

        private void StoreMetadataX2(ref SavedWifiPrinter device, params object[] objects)
        {
            // Works like StoreMetadata for MaterialX2 arrays, with objects holding only the
            // material or materials and the print time.
            Melvidor.ZCode.Implementation.ZCodex.MaterialX2[] materialX2Array = objects[0] as Melvidor.ZCode.Implementation.ZCodex.MaterialX2[];
            object obj = materialX2Array != null ? materialX2Array[0].Name : objects[0];
            if (materialX2Array != null && materialX2Array.Length > 1)
            {
                if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.supportMaterial.ToString()))
                    device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.supportMaterial.ToString(), ((Melvidor.ZCode.Implementation.ZCodex.MaterialX2[])objects[0])[1].Name);
                else
                    device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.supportMaterial.ToString()] = ((Melvidor.ZCode.Implementation.ZCodex.MaterialX2[])objects[0])[1].Name;
            }
            if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.material.ToString()))
                device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.material.ToString(), obj);
            else
                device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.material.ToString()] = obj;
            if (!device.ZcodeData.ContainsKey(Melvidor.Wifi.Enums.ZCodeData.printingTimeTotal.ToString()))
                device.ZcodeData.Add(Melvidor.Wifi.Enums.ZCodeData.printingTimeTotal.ToString(), objects[1]);
            else
                device.ZcodeData[Melvidor.Wifi.Enums.ZCodeData.printingTimeTotal.ToString()] = objects[1];
        }

        public void FreeMemory()
        {
            // Looked up by reflection, so the setter runs only where GCSettings has this property.
            // Value 2 of GCLargeObjectHeapCompactionMode is CompactOnce, so the next full
            // collection also compacts the large object heap, after which the setting returns to
            // its default.
            PropertyInfo property = typeof(GCSettings).GetProperty("LargeObjectHeapCompactionMode", BindingFlags.Static | BindingFlags.Public);
            if (property != (object)null)
                property.GetSetMethod().Invoke(null, new object[1] { 2 });
            // Forces the full collection that carries out that compaction.
            GC.Collect();
        }

        public void ResetState()
        {
            // Throws NullReferenceException when no filter has been set through SetLogFilter. The
            // arguments are string-table messages plus the number 5.
            this.GetLogFilter().Invoke(StringTable.GetMessage(1704), StringTable.GetMessage(1732), new object[] { StringTable.GetMessage(69350), 5 });
        }

        public Action GetCloseAction()
        {
            return this.closeAction;
        }

        public void SetCloseAction(Action value)
        {
            this.closeAction = value;
        }
    }
}
