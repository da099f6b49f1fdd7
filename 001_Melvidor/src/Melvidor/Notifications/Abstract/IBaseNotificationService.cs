/*
 * Declares the shared notification contract: an observable item list, events for adding, deleting
 * and URL navigation, a new-notification flag, and async fetch and unread-count calls.
 */
using System.Threading.Tasks;
using System;
using System.Reactive.Subjects;

namespace Melvidor.Notifications.Abstract
{
	public interface IBaseNotificationService
	{
		event EventHandler<int> OnDeleteNotification;

		event EventHandler<BridgeEvents.BridgeEventArgs> OnGoToUrl;

		event EventHandler<NotificationViewModels.NotificationItem> OnAddNewNotification;

		Collections.ObservableList<NotificationViewModels.NotificationItem> Items
		{
			get;
		}

		/// <summary>
		/// A BehaviorSubject replays its latest value, so late subscribers still see the current
		/// flag.
		/// </summary>
		BehaviorSubject<bool> IsNewNotification
		{
			get;
		}

		void ClearAll();

		void ClearRemoteNotifications();

		void ReloadTranslations();

		Task GetNotifications();

		Task<int> GetUnreadNotificationsCount();

		void MarkAsRead();
	}
}
