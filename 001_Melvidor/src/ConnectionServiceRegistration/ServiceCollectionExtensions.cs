/*
 * Registers five groups of services with a Microsoft dependency injection container. Each public
 * method binds two to four configuration values onto one options type through Configure, looking
 * each value up by a string table key. It then adds one interface as a singleton through the
 * private AddSingletonService helper and returns the collection, so the calls can be chained. The
 * keys are the ones DefaultSettingsProvider seeds, so when that provider is part of the
 * configuration, each value has a default. The methods share no state and can be called in any
 * order.
 */
using UpdateServerSettings;
using AuthClient;
using AuthModels;
using Cloud.Services;
using CloudClient;
using ConfigLoading;
using FileDownloads;
using HttpFileDownloads;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NotificationContracts;
using NotificationClient;
using Dialogs;
using Remote.Lookup;
using SessionModels;
using StringResources;
using UserAccounts;

namespace ConnectionServiceRegistration
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddPrimaryConnectionServices(this IServiceCollection services, IConfiguration configuration)
        {
            // The lambda does not run here. The options system runs it when these options are
            // first resolved, so the configuration is read at that point. A key found in no source
            // yields null.
            services.Configure<TextPair>(options =>
            {
                options.SetSecondText(configuration.GetValue<string>(StringTable.GetMessage(56408)));
                options.SetFirstText(configuration.GetValue<string>(StringTable.GetMessage(56328)));
            });

            return services.AddSingletonService<IAccountService, AuthService>();
        }

        public static IServiceCollection AddSecondaryConnectionServices(this IServiceCollection services, IConfiguration configuration)
        {
            services.Configure<AuthTokens>(options =>
            {
                options.SetRefreshToken(configuration.GetValue<string>(StringTable.GetMessage(56560)));
                options.SetAccessToken(configuration.GetValue<string>(StringTable.GetMessage(56526)));
            });

            return services.AddSingletonService<ICloudService, CloudAccountService>();
        }

        public static IServiceCollection AddTertiaryConnectionServices(this IServiceCollection services, IConfiguration configuration)
        {
            services.Configure<ClientCredentials>(options =>
            {
                options.SetSecondValue(configuration.GetValue<string>(StringTable.GetMessage(57218)));
                options.SetFirstValue(configuration.GetValue<string>(StringTable.GetMessage(57170)));
            });

            return services.AddSingletonService<INotificationService2, NotificationsClient>();
        }

        public static IServiceCollection AddQuaternaryServices(this IServiceCollection services, IConfiguration configuration)
        {
            services.Configure<SettingsStore>(options =>
            {
                options.Secondary = configuration.GetValue<string>(StringTable.GetMessage(57424));
                options.Primary = configuration.GetValue<string>(StringTable.GetMessage(57364));
            });

            return services.AddSingletonService<IRemoteLookup, ConfigLoader>();
        }

        public static IServiceCollection AddQuinaryServices(this IServiceCollection services, IConfiguration configuration)
        {
            // Unlike the other groups, this one binds four values, mixing one setter call with
            // three property assignments. All four keys are also seeded by
            // DefaultSettingsProvider.
            services.Configure<Settings.AppSettings3>(options =>
            {
                options.SetSecondValue(configuration.GetValue<string>(StringTable.GetMessage(56704)));
                options.FirstValue = configuration.GetValue<string>(StringTable.GetMessage(56666));
                options.ThirdValue = configuration.GetValue<string>(StringTable.GetMessage(56814));
                options.FourthValue = configuration.GetValue<string>(StringTable.GetMessage(57004));
            });

            return services.AddSingletonService<IFileDownloader, FileDownloader>();
        }

        /// <summary>
        /// Wraps AddSingleton so each public method can return the collection in one expression.
        /// Each call adds a new descriptor without removing earlier ones. Registering the same
        /// interface twice therefore keeps both, and resolving a single instance returns the last
        /// one added.
        /// </summary>
        private static IServiceCollection AddSingletonService<TService, TImplementation>(this IServiceCollection services)
            where TService : class
            where TImplementation : class, TService
        {
            services.AddSingleton<TService, TImplementation>();
            return services;
        }
    }
}
