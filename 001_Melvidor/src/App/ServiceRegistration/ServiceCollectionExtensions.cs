/*
 * Registers the application's services in a Microsoft dependency-injection container, mapping each
 * interface to one implementation with singleton lifetime. The container builds each
 * implementation on first request and hands that same instance to every later consumer.
 */
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Notifications.Abstract;
using Melvidor.Notifications.Services;
using Melvidor.Shared.Abstracts.Files;
using Melvidor.Shared.Implementations.Files;
using Melvidor.Shared.Interop;
using DeviceRealtime;
using DeviceHub;
using DeviceEvents;
using AppSettingsStorage;
using App.Localization;
using Localization;
using PrinterClient;
using StateProviders;
using SignalRClient;
using App.State;
using App.Requests;
using ModelArrangement;
using AppSettingsDefaults;
using Clipboard;
using UpdateChecks;
using Settings.Storage;
using ModelSync;
using AutoArrangement;
using Files.Queue;

namespace App.ServiceRegistration
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddAppServices(this IServiceCollection services)
        {
            services.AddSingleton<ILocalizationService, LocalizationManager>();
            services.AddSingleton<INotificationService, NotificationService>();
            services.AddSingleton<IApplicationContext, PrinterManager>();
            services.AddSingleton<IUpdateChecker, UpdateChecking.UpdateChecker>();
            services.AddSingleton<IRecentFiles, SolviTecRecentFiles>();
            // The two device interfaces go to different classes, so their consumers get separate
            // instances rather than one shared object.
            services.AddSingleton<IWifiDeviceHub, DeviceHubClient>();
            services.AddSingleton<IWifiDeviceEvents, HubClient>();
            services.AddSingleton<IAppSettings, AppStateProvider>();
            services.AddSingleton<ISettingsStore, AppSettingsStore>();
            services.AddSingleton<IModelSync, RequestFactory>();
            services.AddSingleton<IAutoArranger, ModelArranger>();
            services.AddSingleton<IClipboardService, ClipboardHost>();
            services.AddSingleton<IFileQueue, CommandLineFiles.CommandLineFilesProvider>();
            // Returning the collection lets callers chain further registrations; a later
            // AddSingleton for one of these interfaces takes precedence when a single service is
            // resolved.
            return services;
        }
    }
}
