/*
 * Registers the application's services on a service collection and returns that same collection so
 * calls can be chained. Four services are scoped: the service locator and the download, drag and
 * context-menu handlers. Every other service is a singleton. The settings saver is built by a
 * factory that pulls IConfiguration and the registered IFileLocator from the provider, so
 * IConfiguration must be registered elsewhere before the saver is first resolved.
 */
namespace ServiceRegistration
{
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using ServiceLocation;
    using Reporting.Named;
    using Melvidor.View.Implementations;
    using RegistrySettings;
    using SystemInformation;
    using Reminders;
    using Melvidor.View.Abstracts;
    using App.Files.Contracts;
    using MachineIdentity;
    using Account.Sessions;
    using DragDrop;
    using SupportIds.Empty;
    using ColorProvider;
    using Palettes.Alternate;
    using CancelableOperations;
    using Cancellation;
    using CustomPrinterStorage;
    using Melvidor.SolviTecWinWpf.Implementations;
    using App.Resin.Printing;
    using ByteTransforms;
    using Imaging;
    using PrinterFactories;
    using PrinterCatalog;
    using CustomPrinterCatalog;
    using CefSharp;
    using DownloadHandling;
    using Data.Sequences;
    using App.Printers.Serialization;
    using SettingsStorage;
    using Account.Tokens;
    using App.Resin.Profiles;
    using VideoStreaming;

    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Each interface gets one registration here. A second registration for the same interface
        /// would make GetService return the last one, while GetServices would return both.
        /// </summary>
        public static IServiceCollection AddAppServices(this IServiceCollection services)
        {
            services.AddScoped<IServiceLocator, ServiceResolver>();
            services.AddSingleton<INamedItem, SystemInfo.OsVersionInfo>();
            services.AddSingleton<IMachineIdentity, SystemInfo2>();
            services.AddSingleton<IFileLocator, RegistryStore>();
            // Because this is a singleton, the factory runs once, on first resolve, and gets the
            // same IFileLocator instance that all other consumers get.
            services.AddSingleton<ISettingsSaver>(sp =>
            {
                var fileLocator = sp.GetRequiredService<IFileLocator>();
                return new CommandQueue
                (
                    sp.GetRequiredService<IConfiguration>(),
                    fileLocator,
                    2,
                    "SerialPort",
                    false
                );
            });
            services.AddSingleton<ISession, TokenManager>();
            services.AddSingleton<IResinFileFormats, StandardResinProfile>();
            services.AddSingleton<IVideoStreamHandler, FfplayStreamHandler>();
            services.AddSingleton<ICancelableOperations, CancellationRegistry>();
            services.AddSingleton<IByteTransform, GrayscalePngConverter>();
            services.AddSingleton<IPrinterFactory, PrinterFactory>();
            // It is registered under the base type, so consumers must request ProfileSourceBase,
            // not CustomPrinterRepository.
            services.AddSingleton<ProfileSourceBase, CustomPrinterRepository>();
            services.AddScoped<IDownloadHandler, DownloadHandler>();
            services.AddScoped<IDragHandler, DragHandler>();
            services.AddScoped<IContextMenuHandler, ContextMenuHandler>();
            services.AddSingleton<IColorProvider, AlternateColorTheme>();
            services.AddSingleton<IJsLibrary, JsLibrary>();
            services.AddSingleton<IIndexSource, EmptySupportIdSets>();
            services.AddSingleton<IPrinterSerializer, CustomPrinterStore>();

            return services;
        }
    }
}
