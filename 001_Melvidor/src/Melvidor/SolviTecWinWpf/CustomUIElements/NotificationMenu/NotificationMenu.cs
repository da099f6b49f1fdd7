/*
 * Shows the notification items held by an injected notification service as a context menu.
 * SetNotificationService must run before the template is applied, because OnApplyTemplate reads
 * the service's Items at once. It binds Items to NotificationList and subscribes to their changes
 * so the empty-state visibility stays current. Scrolling near the bottom asks the service for more
 * notifications, and the clear-all part calls the service's ClearAll. Closing the menu marks items
 * read and re-enables opening, and TemplateApplied tells outside code that the template parts are
 * wired.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Collections;
using NotificationViewModels;
using Melvidor.Notifications.Abstract;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.NotificationMenu
{
    public class NotificationMenu : ContextMenu
    {
        public event EventHandler TemplateApplied;
        private INotificationService _notificationService;
        public static readonly DependencyProperty ClearAllTranslationProperty = DependencyProperty.Register(nameof(ClearAllTranslation), typeof(string), typeof(NotificationMenu));
        public static readonly DependencyProperty NotificationsTranslationProperty = DependencyProperty.Register(nameof(NotificationsTranslation), typeof(string), typeof(NotificationMenu));
        public static readonly DependencyProperty NoNotificationsTranslationProperty = DependencyProperty.Register(nameof(NoNotificationsTranslation), typeof(string), typeof(NotificationMenu));
        /// <summary>
        /// Defaults to Visible so the empty-state text shows until the first count check runs.
        /// </summary>
        public static readonly DependencyProperty NoNotificationsVisibilityProperty = DependencyProperty.Register(nameof(NoNotificationsVisibility), typeof(Visibility), typeof(NotificationMenu), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty NotificationListProperty = DependencyProperty.Register(nameof(NotificationList), typeof(ObservableList<NotificationItem>), typeof(NotificationMenu), new PropertyMetadata(null));
        /// <summary>
        /// Infinity means no scroll height limit until a caller sets one; NotificationMenuButton
        /// sets it on each click.
        /// </summary>
        public static readonly DependencyProperty NotificationsScrollMaxHeightProperty = DependencyProperty.Register(nameof(NotificationsScrollMaxHeight), typeof(double), typeof(NotificationMenu), new PropertyMetadata(double.PositiveInfinity));

        /// <summary>
        /// Gate read by the owning button's click handler: true from the constructor and after
        /// every close, and the button sets it false after each click.
        /// </summary>
        public bool IsOpenAllowed;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Uses _notificationService, so the service must already be set here.
            SetNoNotificationsYerVisibility();

            // Binds the service's own list instance, so later changes to it show in the template
            // without reassigning.
            NotificationList = _notificationService.Items;

            // Template parts are optional: a missing or differently typed part is skipped by the
            // as-cast and null check.
            var clearAll = GetTemplateChild("PART_ClearAll") as Button;
            if (clearAll != null)
                clearAll.Click += ClearAll_Click;


            var scrollViewer = GetTemplateChild("PART_Scroll_Viewer") as ScrollViewer;
            if (scrollViewer != null)
            {
                scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
            }

            Closed += NotificationMenu_IsOpenChanged;
            TemplateApplied?.Invoke(this, new EventArgs());
            // Subscribed after the initial check, so each add or remove re-evaluates the
            // empty-state flag.
            _notificationService.Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Fetches more when the view is within 10 units of the bottom. Example: ScrollableHeight
        /// 500 and offset 492 give a difference of 8, so it fetches; offset 480 gives 20, so it
        /// does not. The offset &gt; 0 check skips the top position, so a list with
        /// ScrollableHeight 0 never triggers a fetch.
        /// </summary>
        private async void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.VerticalOffset > 0)
            {
                if (Math.Abs(e.VerticalOffset - ((ScrollViewer)e.OriginalSource).ScrollableHeight) < 10)
                {
                    await _notificationService.GetNotifications();
                }
            }
        }

        /// <summary>
        /// Handles Closed despite its name: it re-opens the gate for the button, stops the routed
        /// event and calls MarkAsRead on the service.
        /// </summary>
        private void NotificationMenu_IsOpenChanged(object sender, RoutedEventArgs e)
        {
            IsOpenAllowed = true;
            e.Handled = true;
            _notificationService.MarkAsRead();
        }

        public string ClearAllTranslation
        {
            get => (string)GetValue(ClearAllTranslationProperty);
            set => SetValue(ClearAllTranslationProperty, value);
        }

        public string NotificationsTranslation
        {
            get => (string)GetValue(NotificationsTranslationProperty);
            set => SetValue(NotificationsTranslationProperty, value);
        }

        public string NoNotificationsTranslation
        {
            get => (string)GetValue(NoNotificationsTranslationProperty);
            set => SetValue(NoNotificationsTranslationProperty, value);
        }

        protected Visibility NoNotificationsVisibility
        {
            get => (Visibility)GetValue(NoNotificationsVisibilityProperty);
            set => SetValue(NoNotificationsVisibilityProperty, value);
        }

        protected ObservableList<NotificationItem> NotificationList
        {
            get => (ObservableList<NotificationItem>)GetValue(NotificationListProperty);
            set => SetValue(NotificationListProperty, value);
        }

        public double NotificationsScrollMaxHeight
        {
            get => (double)GetValue(NotificationsScrollMaxHeightProperty);
            set => SetValue(NotificationsScrollMaxHeightProperty, value);
        }

        public void SetNotificationService(INotificationService service)
        {
            _notificationService = service;
        }

        public void Close()
        {
            IsOpen = false;
        }

        private void ClearAll_Click(object sender, RoutedEventArgs e)
        {
            _notificationService.ClearAll();
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) =>  SetNoNotificationsYerVisibility();

        /// <summary>
        /// Visible only when the count is 0; Hidden, unlike Collapsed, keeps the element's layout
        /// space.
        /// </summary>
        private void SetNoNotificationsYerVisibility() => NoNotificationsVisibility = _notificationService.Items.Count == 0 ? Visibility.Visible : Visibility.Hidden;

        public NotificationMenu()
        {
            IsOpenAllowed = true;
        }
    }
}
