/*
 * Wraps a cookie-authenticated cloud REST API. Each public method builds an optional request body
 * and picks an endpoint path from the string table. It then hands off to the inherited GET, POST
 * or upload helper and returns that ApiResponse unchanged. SetAccessToken and Logout share the
 * session state: they set or expire the base client's cookies, connect or disconnect the device
 * hub, and publish the login flag. Base-class hooks are turned into the SessionChanged and
 * SyncChanged events.
 */
using AccountModels;
using ApiModels;
using Cloud.Accounts;
using Cloud.Devices;
using Cloud.Folders;
using Cloud.Jobs;
using Cloud.Printers;
using Cloud.Profiles;
using Cloud.Requests;
using Cloud.Services;
using Cloud.Transfers;
using Cloud.Uploads;
using Cloud.Users;
using FileModels;
using DeviceHub;
using Meta.Settings;
using Printing.Jobs;
using PrivacyModels;
using RestApiClient;
using StringResources;
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Device;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;

namespace CloudClient
{
    public class CloudAccountService : ApiClient, ICloudService
    {
        /// <summary>
        /// Device hub whose connection follows the session: it is opened with the session cookies
        /// on login and closed on logout.
        /// </summary>
        private readonly IWifiDeviceHub _auth;

        /// <summary>
        /// The cloud's address and cookie domain come from the options; the hub is connected with
        /// the session's cookie.
        /// </summary>
        public CloudAccountService(Microsoft.Extensions.Options.IOptions<AuthModels.AuthTokens> options, IWifiDeviceHub auth) : base(options.Value.GetAccessToken(), options.Value.GetRefreshToken())
        {
            _auth = auth;
        }
        /// <summary>
        /// Starts false. As a BehaviorSubject it replays the latest login state to each new
        /// subscriber, and only SetAccessToken and Logout push to it.
        /// </summary>
        public BehaviorSubject<bool> IsLoggedInCloud { get; } = new(false);

        public event EventHandler SessionChanged;
        public event EventHandler SyncChanged;

        /// <summary>
        /// These events carry no data beyond the sender, so handlers must query the service for the
        /// new state.
        /// </summary>
        protected override void OnUnauthorized() => SessionChanged?.Invoke(this, new EventArgs());
        protected override void CloudModeClose() => SyncChanged?.Invoke(this, new EventArgs());

        public void SetAccessToken(string accessToken)
        {
            // Cookies are set first because the hub connection below is given this same cookie
            // collection.
            var cookies = SetCookie(accessToken);
            // The connect task is started but not awaited, so the login flag is published before
            // the hub connection finishes.
            _auth.ConnectAsync(BaseUri, cookies).ConfigureAwait(false);
            IsLoggedInCloud.OnNext(true);
            // This request's task is neither awaited nor inspected, so its outcome does not affect
            // the login state.
            GetAsync<object>(StringTable.GetMessage(77758));
        }

        public void Logout()
        {
            // Cookies are expired first so later requests carry no session. The hub disconnect is
            // likewise not awaited.
            ExpireCookies();
            _auth.DisconnectAsync().ConfigureAwait(false);
            IsLoggedInCloud.OnNext(false);
        }

        public async Task<ApiResponse<List<DeviceDetails2>>> GetFilesAsync()
        {
            return await GetAsync<List<DeviceDetails2>>(StringTable.GetMessage(80580));
        }

        public async Task<ApiResponse<PrintFileMetadata>> UploadFileAsync(byte[] bytes, string fileName, CancellationToken cancellationToken, Action<long, long>? progress)
        {
            // Uploads with an empty device id, while UploadModelAsync forwards the caller's device
            // id.
            return await UploadFileAsync<PrintFileMetadata>(StringTable.GetMessage(80408), bytes, fileName, String.Empty, cancellationToken, progress, null);
        }

        public async Task<ApiResponse<FileReference>> UploadModelAsync(byte[] bytes, string fileName, string deviceId, CancellationToken cancellationToken, Action<long, long>? progress)
        {
            return await UploadFileAsync<FileReference>(StringTable.GetMessage(80516), bytes, fileName, deviceId, cancellationToken, progress, null);
        }

        public async Task<ApiResponse<object>> CreateFolderAsync(string deviceId, string fileName, string fileId)
        {
            // Guid.Parse throws on a null or malformed deviceId before any request is sent.
            var request = new FileInfo2 { DeviceId = Guid.Parse(deviceId), FileName = fileName, FileId = fileId };
            var result = await PostAsync<object, FileInfo2>(StringTable.GetMessage(80468), request);
            return result;
        }

        public async Task<ApiResponse<PrintBatch>> GetJobStatusAsync(PrintFileMetadata uploadData, List<string> devicesIdsList)
        {
            // Each id is parsed in order, so one malformed id throws and no job is posted. An
            // empty list posts a job with no devices. The file id is copied from the metadata,
            // which is also sent whole.
            var request = new PrintJob { DeviceIds = devicesIdsList.ConvertAll(Guid.Parse), FileId = uploadData.FileId, Metadata = uploadData };
            var result = await PostAsync<PrintBatch, PrintJob>(StringTable.GetMessage(81156), request);
            return result;
        }

        public async Task<ApiResponse<object>> DeleteFileAsync()
        {
            // Posts a fixed body with PrivacyPolicy set to true. The method takes no file or id.
            PrivacySettings privacyPolicyRequest = new() { PrivacyPolicy = true };
            ApiResponse<object> result = await PostAsync<object, PrivacySettings>(StringTable.GetMessage(80294), privacyPolicyRequest);

            return result;
        }

        public async Task<ApiResponse<object>> RegisterDeviceAsync(AddRegisteredDeviceRequest request)
        {
            return await PostAsync<object, AddRegisteredDeviceRequest>(StringTable.GetMessage(80344), request);
        }

        public async Task<ApiResponse<object>> UpdateDeviceAsync(CommandRequest request)
        {
            return await PostAsync<object, CommandRequest>(StringTable.GetMessage(81116), request);
        }

        public async Task<ApiResponse<PrivacyPolicyStatus>> GetPrinterAsync(string email)
        {
            // The email travels in a POST body, and the reply is read as a privacy-policy status.
            var request = new UserAccount { Email = email };
            return await PostAsync<PrivacyPolicyStatus, UserAccount>(StringTable.GetMessage(80780), request);
        }

        public async Task<ApiResponse<MessagePayload>> GetUserAsync(string language)
        {
            var request = new LanguageSetting { Language = language };
            return await PostAsync<MessagePayload, LanguageSetting>(StringTable.GetMessage(80992), request);
        }

        public async Task<ApiResponse<UserProfile>> GetAccountAsync()
        {
            return await GetAsync<UserProfile>(StringTable.GetMessage(80552));
        }

        public async Task<ApiResponse<List<PrinterModel2>>> ListRegisteredDevicesAsync()
        {
            return await GetAsync<List<PrinterModel2>>(StringTable.GetMessage(80852));
        }

        public async Task<ApiResponse<VersionInfo>> GetProfileAsync()
        {
            // Returns the same VersionInfo type as GetSettingsAsync but reads it from a different
            // endpoint.
            return await GetAsync<VersionInfo>(StringTable.GetMessage(80710));
        }

        public async Task<ApiResponse<VersionInfo>> GetSettingsAsync()
        {
            return await GetAsync<VersionInfo>(StringTable.GetMessage(80628));
        }

        public async Task<ApiResponse<StatsAndResourcesResponse>> GetStatsAsync()
        {
            return await GetAsync<StatsAndResourcesResponse>(StringTable.GetMessage(80912));
        }

        public async Task<ApiResponse<TransferResourcesResponse>> GetTransfersAsync()
        {
            return await GetAsync<TransferResourcesResponse>(StringTable.GetMessage(81054));
        }
    }
}
