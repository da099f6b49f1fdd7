/*
 * Contract for a notification API tied to a session: set or clear a token, then page through
 * notifications, count unread ones, dismiss, mark as read or clear them, and fetch localized text.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ApiModels;
using NotificationModels;

namespace NotificationContracts
{
    public interface INotificationService2
    {
        void SetSession(string token);
        void ClearSession();
        /// <summary>
        /// Page size defaults to 10, and GetLocalized defaults its language to "en".
        /// </summary>
        Task<ApiResponse<List<Notification>>> GetNotifications(int page, int pageSize = 10);
        Task<ApiResponse<object>> Dismiss(int notificationId);
        Task<ApiResponse<object>> ClearAll();
        Task<ApiResponse<int>> GetUnreadCount();
        Task<ApiResponse<string>> GetLocalized(string language = "en");
        Task<ApiResponse<object>> MarkAsRead(int notificationId, int status);
    }
}
