/*
 * Sends requests to the notification server through the shared API client base and ties a
 * device-event connection to the login session. SetSession stores the session cookie and then
 * starts connecting the device events with that cookie, while ClearSession expires the cookies and
 * starts disconnecting. The request methods build relative URLs by joining string-table fragments
 * with their arguments. Each returns the base client's wrapped response.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ApiModels;
using NotificationModels;
using DeviceEvents;
using Microsoft.Extensions.Options;
using SessionModels;
using ItemRanges;
using Core;
using NotificationContracts;
using StringResources;

namespace NotificationClient
{
    public class NotificationsClient : ApiClientBase, INotificationService2
    {
        /// <summary>
        /// This is set once in the constructor, and the connection is opened by SetSession and
        /// closed by ClearSession.
        /// </summary>
        readonly IWifiDeviceEvents deviceEvents;

        /// <summary>
        /// The notification server's address and the session cookie's name come from the options;
        /// the device events are the notification hub's.
        /// </summary>
        public NotificationsClient(IOptions<ClientCredentials> options, IWifiDeviceEvents deviceEvents) : base(options.Value.GetFirstValue(), options.Value.GetSecondValue())
        {
            this.deviceEvents = deviceEvents;
        }

        public void SetSession(string cookieString)
        {
            var cookie = SetCookie(cookieString);
            // The connection runs after SetCookie so that it gets the cookie just built, and it is
            // not awaited, so SetSession returns before it completes.
            deviceEvents.ConnectAsync(BaseUri, cookie).ConfigureAwait(false);
        }

        public void ClearSession()
        {
            ExpireCookies();
            // The cookies are expired first, and then the disconnect is started without waiting
            // for it to finish.
            deviceEvents.DisconnectAsync().ConfigureAwait(false);
        }


        public async Task<ApiResponse<List<Notification>>> GetNotifications(int lastItemId, int pageSize = 10)
        {
            // Paging goes by the last item seen, with both numbers appended as decimal text
            // between fragments; for example, lastItemId 40 with the default pageSize gives
            // fragment + "40" + fragment + "10".
            string requestUrl = StringTable.GetMessage(79936) + lastItemId + StringTable.GetMessage(79998) + pageSize;
            return await GetAsync<List<Notification>>(requestUrl);
        }

        public async Task<ApiResponse<object>> Dismiss(int notificationId)
        {
            string url = StringTable.GetMessage(79906) + notificationId;
            return await DeleteAsync<object>(url);
        }

        public async Task<ApiResponse<object>> ClearAll()
        {
            return await DeleteAsync<object>(StringTable.GetMessage(79878));
        }

        public async Task<ApiResponse<int>> GetUnreadCount()
        {
            var response = await GetAsync<int>(StringTable.GetMessage(80064));
            return response;
        }

        public async Task<ApiResponse<string>> GetLocalized(string lang = "en")
        {
            // The language code is placed between two fragments exactly as given, so a call with
            // no argument asks for "en".
            string url = StringTable.GetMessage(80022) + lang + StringTable.GetMessage(80050);
            return await GetAsync<string>(url);
        }

        public async Task<ApiResponse<object>> MarkAsRead(int firstItemId, int lastItemId)
        {
            // Both ids travel in the PATCH body as an ItemRange, not in the URL.
            var requestBody = new ItemRange
            {
                FirstItemId = firstItemId,
                LastItemId = lastItemId
            };

            return await PatchAsync<object, ItemRange>(StringTable.GetMessage(80116), requestBody);
        }
    }
}
