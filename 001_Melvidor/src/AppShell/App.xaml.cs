namespace AppShell;

using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime;
using System.Runtime.Versioning;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using CancelableOperations;
using CefSharp;
using CefSharp.WinForms;
using PrinterSetup;
using PipeIpc;
using ConnectionServiceRegistration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using NLog;
using SolviTecWinWpf.Splash;
using ErrorReport;
using LegacyPrinterSetup;
using RegistrySettings;
using Loading.Contracts;
using ClassicPrinterSetup;
using App.Project.Commands;
using Callbacks;
using App.Resin.Printing;
using ConfigurationSources;
using Memory;
using Launcher.Shell;
using Melvidor.SolviTecWinWpf.Enums;
using Melvidor.View.Abstracts;
using Loading.Data;
using Dialogs;

#pragma warning disable CS0693
#pragma warning disable IDE0130

public class StartupApplication : Application
{
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    private IServiceProvider _serviceProvider;
    private IConfiguration _configuration;
    private bool _mutexWasCreated = false;
    internal static Mutex singleInstanceMutex;

    private MainWindow? _mainWindow;
    private SplashWindow _splashAbout;
    private string AppDataPath;
    private object lockObject = new object();
    private bool _contentLoaded;

    public StartupApplication()
    {
        Logger.Info(LaunchControlStep.AppInitialization);
        this.LoadConfiguration();
          this.AppDataPath = this._configuration.GetValue<string>("AppSettings:AppDataPath");
          string text = Path.Combine(this.AppDataPath, "CEFTemp");
          Logger.Info(LaunchControlStep.Stage_4);
          this.SetProfileOptimization();
          Logger.Info(LaunchControlStep.Stage_5);
          this.ClearCEFTempFiles(text);
          Cef.EnableHighDPISupport();
        Logger.Info(LaunchControlStep.Stage_6);
          string productVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly()?.Location ?? string.Empty).ProductVersion;
        CefSettings cefSettings = new CefSettings();
        cefSettings.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/51.0.2704.103 Safari/537.36  ZFlow/" + productVersion;
        cefSettings.CachePath = text;
        cefSettings.CefCommandLineArgs.Add("disable-background-networking", "disable-background-networking");
        cefSettings.CefCommandLineArgs.Add("disable-gpu-watchdog", "disable-gpu-watchdog");
        cefSettings.CefCommandLineArgs.Add("disable-gpu-process-crash-limit", "disable-gpu-watchdog");
        cefSettings.LogSeverity = LogSeverity.Disable;
          Cef.Initialize(cefSettings, false, null);
          this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(this.OnDispatcherUnhandledException);
        Logger.Info(LaunchControlStep.AppInitializationCompleted);
    }

    private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs args)
    {
        this._mainWindow?.ViewModel?.GetSettingsSaver().Save(new ErrorReportTelemetry(args.Exception.GetType().Name, args.Exception.Message, args.Exception.StackTrace));
        args.Handled = true;
        Environment.Exit(1);
    }

    private void SetProfileOptimization()
    {
        if (!Directory.Exists(this.AppDataPath))
            Directory.CreateDirectory(this.AppDataPath);
        ProfileOptimization.SetProfileRoot(this.AppDataPath);
        ProfileOptimization.StartProfile("Startup.profile");
    }

    private void ClearCEFTempFiles(string cefFilesPath)
    {
        try
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(Path.Combine(cefFilesPath, "Default"));
            foreach (FileInfo file in directoryInfo.GetFiles())
                file.Delete();
        }
        catch (Exception)
        {
        }
    }

    private void ApplicationOnStartup(object sender, StartupEventArgs args)
    {
        Logger.Info(LaunchControlStep.AppStartup);
        RegistryKey registryKey = RegistryStore.OpenSettingsKey();
        string str = registryKey?.GetValue("ID")?.ToString();
        if (string.IsNullOrEmpty(str))
        {
            str = Guid.NewGuid().ToString();
            registryKey?.SetValue("ID", str);
            registryKey?.Flush();
        }
        Logger.Info(LaunchControlStep.Stage_1);
        singleInstanceMutex = new Mutex(false, PipeServer.PipeName, out _mutexWasCreated);
        Logger.Info(LaunchControlStep.Stage_2);
        if (this._mutexWasCreated)
        {
            string productVersion = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductVersion;
            this._splashAbout = StartupApplication.OpenSplashAbout(productVersion);
        }
        Logger.Info(LaunchControlStep.Stage_3);
        this.LoadFormats(args.Args);
        Logger.Info(LaunchControlStep.Stage_4);
        CallbackHost.Handler += StartupApplication.GetMemoryStatus;

        Logger.Info(LaunchControlStep.CreatingMainWindow);
        this._mainWindow = new MainWindow(this._mutexWasCreated, this._splashAbout, args, this._serviceProvider, StartupApplication.Logger);
        Logger.Info(LaunchControlStep.MainWindowCreated);
        if (this._mainWindow?.ViewModel == null)
            return;
        Logger.Info(LaunchControlStep.Stage_5);
        this._mainWindow.Show();
        Logger.Info(LaunchControlStep.AppStartupCompleted);
    }

    private static SplashWindow OpenSplashAbout(string productVersion)
    {
        SplashWindow splashAboutDialog = new SplashWindow(productVersion);
        splashAboutDialog.Show();
        return splashAboutDialog;
    }

    private void ApplicationOnExit(object sender, ExitEventArgs e)
    {
        lock (this.lockObject)
        {
            try
            {
                this.Dispatcher.InvokeAsync(new Action(this.CloseMutex));
            }
            catch (Exception)
            {
            }
            this._serviceProvider.GetRequiredService<IVideoStreamHandler>().EndAllStreams();
            this._serviceProvider.GetRequiredService<ICancelableOperations>().Reset();
            ((MainWindow) this.MainWindow)?.OnWindowClosing(null, new System.ComponentModel.CancelEventArgs(false));
            CefSharpSettings.WcfEnabled = false;
            Cef.Shutdown();
        }
    }

    private void LoadFormats(string[] args)
    {
        new PrinterConfigLoader().Load(new PrintSettings3());
        new DefaultPrinterLoader().Load(new PrintSettings3());
        new PrintingProfileLoader().Load(new PrintSettings3());
    }

    private static SystemMemoryInfo GetMemoryStatus()
    {
        ManagementObjectCollection managementObjectCollections = new ManagementObjectSearcher(new ObjectQuery("SELECT TotalVisibleMemorySize,FreePhysicalMemory FROM Win32_OperatingSystem")).Get();
        SystemMemoryInfo memoryStatus = new SystemMemoryInfo();
        foreach (ManagementBaseObject item in managementObjectCollections)
        {
            memoryStatus.TotalVisibleMemorySize = Convert.ToDouble(item["TotalVisibleMemorySize"]);
            memoryStatus.FreePhysicalMemory = Convert.ToDouble(item["FreePhysicalMemory"]);
        }
        return memoryStatus;
    }

    private void LoadConfiguration()
    {
        Logger.Info(LaunchControlStep.Stage_1);
        this._configuration = StartupServices.BuildConfiguration();
        Logger.Info(LaunchControlStep.Stage_2);
        ServiceCollection serviceCollection = StartupServices.Register(this._configuration, this.CreateProjectCommands);
        this.ProvideService(serviceCollection.BuildServiceProvider());
        Logger.Info(LaunchControlStep.Stage_3);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.10.0")]
    public void InitializeComponent() {
        if (_contentLoaded) {
            return;
        }
        _contentLoaded = true;
        this.Startup += new System.Windows.StartupEventHandler(this.ApplicationOnStartup);
        this.Exit += new System.Windows.ExitEventHandler(this.ApplicationOnExit);
        System.Uri resourceLocater = new System.Uri("/Melvidor.SolviTecWinWpf;component/app.xaml", System.UriKind.Relative);
        System.Windows.Application.LoadComponent(this, resourceLocater);
    }

    /// <summary>
    /// Application Entry Point.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "8.0.10.0")]
    [System.STAThreadAttribute()]
    public static void Main() {
        StartupApplication app = new StartupApplication();
        app.InitializeComponent();
        app.Run();
    }
    
    public IServiceProvider GetServices()
    {
        return this._serviceProvider;
    }

    private void ProvideService(IServiceProvider serviceProvider)
    {
        this._serviceProvider = serviceProvider;
    }

    public IConfiguration GetConfiguration()
    {
        return this._configuration;
    }

    private IProjectCommands CreateProjectCommands(IServiceProvider serviceProvider)
    {
        IResinFileFormats requiredService = serviceProvider.GetRequiredService<IResinFileFormats>();
        return new FileDialogPresenter(this._mainWindow, requiredService);
    }

    private void ConfigureConfiguration(IConfiguration configuration)
    {
        this._configuration = configuration;
    }

    private void CloseMutex() {
        if (this._mutexWasCreated)
            singleInstanceMutex.ReleaseMutex();
        singleInstanceMutex?.Dispose();
    }
}

/// <summary>
/// The configuration and the services the program starts with (StartupApplication.LoadConfiguration),
/// apart from the WPF application, so that they are built without it where WPF is missing.
/// </summary>
public static class StartupServices
{
    public static IConfiguration BuildConfiguration()
    {
        // Settings given as MELVIDOR_<key> environment variables (for example the servers' addresses)
        // take the place of the defaults.
        IConfigurationBuilder builder = new ConfigurationBuilder().Add(new DefaultValuesConfigurationSource()).AddEnvironmentVariables("MELVIDOR_");
        return builder.Build();
    }

    /// <summary>The file dialogs (IProjectCommands) need the main window, so the application hands them in.</summary>
    public static ServiceCollection Register(IConfiguration configuration, Func<IServiceProvider, IProjectCommands> projectCommands)
    {
        ServiceCollection serviceCollection = new ServiceCollection();
        serviceCollection.AddSingleton<IConfiguration>(configuration);
        global::App.ServiceRegistration.ServiceCollectionExtensions.AddAppServices(serviceCollection);
        global::ServiceRegistration.ServiceCollectionExtensions.AddAppServices(serviceCollection);
        serviceCollection.AddSingleton<IProjectCommands>(projectCommands);
        serviceCollection.AddPrimaryConnectionServices(configuration);
        serviceCollection.AddSecondaryConnectionServices(configuration);
        serviceCollection.AddTertiaryConnectionServices(configuration);
        serviceCollection.AddQuaternaryServices(configuration);
        serviceCollection.AddQuinaryServices(configuration);
        return serviceCollection;
    }
}
