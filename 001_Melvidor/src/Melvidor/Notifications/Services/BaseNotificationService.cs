/*
 * Keeps an observable, newest-first list of notifications fed by a device event stream and a
 * remote notification client, and translates each item's title and content through the
 * localization service. The constructor subscribes to the account login state and to the push
 * stream. The login flag gates remote clearing, paging and mark-as-read. Paging appends batches of
 * up to ten remote items after the last remote id, then re-sorts the list. Derived classes build
 * local notifications with negative ids and announce them through an event rather than adding them
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive.Subjects;

using Melvidor.Notifications.Abstract;
using Melvidor.Notifications.Enums;
using UserAccounts;
using NotificationContracts;
using DeviceEvents;
using Localization;
using BridgeEvents;
using NotificationViewModels;
using Collections;
using Extensions;

namespace Melvidor.Notifications.Services
{
    public class BaseNotificationService : IBaseNotificationService
    {
        private readonly INotificationService2 _notificationClient;
        private readonly IWifiDeviceEvents _notificationHubService;
        private readonly ILocalizationService _translationManager;

        public event EventHandler<int> OnDeleteNotification;
        public event EventHandler<BridgeEventArgs> OnGoToUrl;
        public event EventHandler<NotificationItem> OnAddNewNotification;

        /// <summary>
        /// Starts false and is pushed true for each streamed notification; nothing in this class
        /// sets it back.
        /// </summary>
        public BehaviorSubject<bool> IsNewNotification { get; } = new BehaviorSubject<bool>(false);
        public ObservableList<NotificationItem> Items { get; } = new ObservableList<NotificationItem>();

        /// <summary>
        /// Mirrors the latest value from the account login stream; stays false until that stream
        /// emits.
        /// </summary>
        private bool IsUserLogged { get; set; } = false;

        protected BaseNotificationService(
            INotificationService2 notificationClient,
            IWifiDeviceEvents notificationHubService,
            ILocalizationService translationManager,
            IAccountService melvidorIdClient
        )
        {
            _notificationClient = notificationClient;
            _notificationHubService = notificationHubService;
            _translationManager = translationManager;

            melvidorIdClient.LoginState.Subscribe(res => IsUserLogged = res);

            SubscribeEventWithNewNotification();
        }

        private void SubscribeEventWithNewNotification()
        {
            _notificationHubService.GetNotificationStream().Subscribe(args =>
            {
                // The item's delete and navigation callbacks re-raise this service's events, so
                // listeners subscribe only to the service.
                var notification = new NotificationItem(args.GetData(), p => OnDeleteNotification?.Invoke(this, p), a =>
                    OnGoToUrl?.Invoke(this, a));

                TranslateNotification(notification);

                // Inserting at index 0 puts each pushed item first without re-sorting the list.
                Items.Insert(0, notification);

                IsNewNotification.OnNext(true);
            });
        }

        #region PublicMethods

        public void ClearAll()
        {
            Items.Clear();
            if (IsUserLogged)
            {
                // The remote clear is started but not awaited, so the method returns before it
                // completes.
                _notificationClient.ClearAll().ConfigureAwait(false);
            }
        }

        public void ClearRemoteNotifications()
        {
            // The query is copied with ToList first, because removing items while enumerating a
            // live query over the same collection would break the enumeration. Local items stay.
            foreach (var item in Items.Where(i => !i.IsLocal()).ToList())
            {
                Items.Remove(item);
            }
        }

        public void ReloadTranslations()
        {
            // Re-translates existing items in place, for example after the language changes.
            foreach (var item in Items)
            {
                TranslateNotification(item);
            }
        }

        public async Task GetNotifications()
        {
            if (IsUserLogged)
            {
                // Requests a page of 10 after the id from GetLastItemId, which is -1 when the list
                // holds no remote items.
                var notificationsResult = await _notificationClient.GetNotifications(GetLastItemId(), 10);
                if (notificationsResult.HasSucceeded())
                {
                    // use the client to load more data
                    foreach (
                        var notification in notificationsResult.Data.Select(n =>
                            new NotificationItem(n, p => OnDeleteNotification?.Invoke(this, p),
                                a =>
                                    OnGoToUrl?.Invoke(this, a))))
                    {
                        TranslateNotification(notification);
                        Items.Add(notification);
                    }

                    // Swapping the arguments (b against a) sorts in descending order of whatever
                    // NotificationItem.CompareTo compares.
                    Items.SortByComparison(
                        delegate(NotificationItem a, NotificationItem b)
                        {
                            return b.CompareTo(a);
                        });
                }
            }
        }

        public async Task<int> GetUnreadNotificationsCount()
        {
            var result = await _notificationClient.GetUnreadCount();
            // A failed call returns 0, the same value as having nothing unread. This call is not
            // gated on login.
            return result.HasSucceeded() ? result.Data : 0;
        }

        public void MarkAsRead()
        {
            if (Items.Count > 0 && IsUserLogged)
            {
                // Sends the ids of the first and last items as the range; with one item both ids
                // are the same.
                _notificationClient.MarkAsRead(Items[0].Id, Items[Items.Count - 1].Id).ConfigureAwait(false);
            }
        }

        #endregion

        #region ProtectedMethods

        protected void AddNotification(string dataLink, string title, string message,
            Dictionary<string, object> parameters,
            MethodsFromTabsController methodsFromTabs, List<object> methodParams)
        {
            // The enum member's name is passed where the other overload passes a url.
            var notification = new NotificationItem(GenerateId(), parameters, dataLink,
                title, message,
                Enum.GetName(typeof(MethodsFromTabsController), methodsFromTabs),
                p => OnDeleteNotification?.Invoke(this, p),
                () =>
                {
                    // Arguments are built when the item's action fires, from the captured method
                    // and parameter list.
                    var args = new BridgeEventArgs();
                    args.SetMethod(methodsFromTabs);
                    args.SetParameters(methodParams);
                    OnGoToUrl?.Invoke(this, args);
                });

            TranslateNotification(notification);

            // The item is not inserted into Items here; it is only handed to event subscribers.
            OnAddNewNotification?.Invoke(this, notification);
        }

        protected void AddNotification(string dataLink, string title, string message,
            Dictionary<string, object> parameters, string url = "")
        {

            var notification = new NotificationItem(GenerateId(), parameters, dataLink,
                title, message, url,
                p => OnDeleteNotification?.Invoke(this, p), () =>
                {
                    var args = new BridgeEventArgs();
                    // A blank url maps to None; otherwise it opens externally, with the url as the
                    // single parameter.
                    args.SetMethod(string.IsNullOrWhiteSpace(url) ? MethodsFromTabsController.None : MethodsFromTabsController.OpenUrlInExternalBrowser);
                    args.SetParameters(new List<object> { url });
                    OnGoToUrl?.Invoke(this, args);
                });

            TranslateNotification(notification);

            OnAddNewNotification?.Invoke(this, notification);
        }
        #endregion

        #region PrivateMethods

        private void TranslateNotification(NotificationItem notification)
        {
            // With parameters, the translated content becomes a format string filled with the
            // dictionary's values in enumeration order. Without parameters no formatting runs, so
            // braces in the text stay literal.
            notification.ContentString = notification.GetParameters().Count > 0? string.Format(_translationManager.Translate(notification.GetContent()),
                notification.GetParameters().Values.ToArray()) : _translationManager.Translate(notification.GetContent());
            notification.TitleString = _translationManager.Translate(notification.GetTitle());
        }

        private int GenerateId()
        {
            // Counts down from -1 to the first unused id; for example, with -1 and -2 present it
            // returns -3.
            var index = -1;
            while (Items.Any(n => n.Id == index))
            {
                index--;
            }

            return index;
        }

        private int GetLastItemId()
        {
            // Takes the remote item that comes last in the current list order, which after
            // GetNotifications' sort is the last in descending order.
            var remoteItems = Items.Where(i => !i.IsLocal()).ToList();

            var lastItemId = -1;

            if (remoteItems.Count > 0)
            {
                lastItemId = remoteItems[remoteItems.Count - 1].Id;
            }

            return lastItemId;
        }
        #endregion
    }
}
