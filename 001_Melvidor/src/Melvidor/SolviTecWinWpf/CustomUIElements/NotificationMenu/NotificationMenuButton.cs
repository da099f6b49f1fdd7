/*
 * Menu item that acts as the button opening a NotificationMenu, with its services resolved from
 * the provider in the constructor. The wiring runs only when this item uses the style found under
 * StylesKeys.ContextMenuStyleKey. It then finds the NotificationMenu attached as the context menu
 * of the PART_PopupBorder border, hands it the notification service and sets its translated
 * captions. It also binds NewNotificationVisibility to the service's IsNewNotification stream.
 * Clicks on the border toggle the menu, sized from the height given to SetMenuHeight, so _size
 * stays 0 until that method runs.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Localization;
using Melvidor.Helpers.Implementations;
using Melvidor.Notifications.Abstract;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.NotificationMenu
{
    public class NotificationMenuButton : MenuItem
    {
        private readonly INotificationService _notificationService;
        private readonly ILocalizationService _localizationService;
        private double _size;
        private NotificationMenu _notificationMenu;

        public NotificationMenuButton(IServiceProvider provider)
        {
            _notificationService = provider.GetRequiredService<INotificationService>();
            _localizationService = provider.GetRequiredService<ILocalizationService>();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var style = TryFindResource(StylesKeys.ContextMenuStyleKey) as Style;

            // Compares with the style instance itself; under any other style the item stays a
            // plain menu item and _notificationMenu stays null.
            if (style != null && style == Style)
            {
                if (GetTemplateChild("PART_PopupBorder") is Border border)
                {
                    if (border.ContextMenu is NotificationMenu menu)
                    {
                        _notificationMenu = menu;

                        // The flag is cleared after every click and restored only by the menu's
                        // Closed handler. After a click opens the menu, further clicks do not
                        // toggle it until it has closed.
                        border.MouseLeftButtonDown += (sender, args) =>
                        {
                            if (menu.IsOpenAllowed)
                            {
                                menu.PlacementTarget = border;
                                menu.Placement = PlacementMode.Custom;
                                // Offset rectangle relative to the border: one unit right and four
                                // up.
                                menu.PlacementRectangle = new Rect(1, -4, 0, 0);
                                menu.IsOpen = !menu.IsOpen;
                                menu.Height = _size;
                                // Example: SetMenuHeight(800) gives _size 762, so the menu height
                                // is 762 and the scroll area is capped at 632.
                                menu.NotificationsScrollMaxHeight = menu.Height - 130;
                            }
                            args.Handled = true;
                            menu.IsOpenAllowed = false;
                            // Every click pushes false, which the subscription below turns into a
                            // hidden badge.
                            _notificationService.IsNewNotification.OnNext(false);
                        };

                        ApplyTranslations();
                        menu.SetNotificationService(_notificationService);
                        // Maps each pushed value to the badge; until a true arrives, the badge
                        // keeps its Hidden default.
                        _notificationService.IsNewNotification.Subscribe(isNew => { NewNotificationVisibility = isNew ? Visibility.Visible : Visibility.Hidden; });
                    }
                }
            }
        }

        /// <summary>
        /// Stores the window height minus 38; the menu picks it up on the next click.
        /// </summary>
        public void SetMenuHeight(double windowHeight) => _size = windowHeight - 38;

        /// <summary>
        /// Looks up PART_Popup, a different part from PART_PopupBorder, and does nothing unless
        /// that part is a NotificationMenu. It can be called again to refresh the captions.
        /// </summary>
        public void ApplyTranslations()
        {
            if (GetTemplateChild("PART_Popup") is NotificationMenu notificationPopup)
            {
                notificationPopup.ClearAllTranslation = _localizationService.Translate(Translation.ClearAllTranslatonKey);
                notificationPopup.NotificationsTranslation = _localizationService.Translate(Translation.NotificationsTranslatonKey);
                notificationPopup.NoNotificationsTranslation = _localizationService.Translate(Translation.NoNotificationsTranslatonKey);
            }
        }

        public static readonly DependencyProperty NewNotificationVisibilityProperty = DependencyProperty.Register(nameof(NewNotificationVisibility), typeof(Visibility), typeof(NotificationMenuButton), new PropertyMetadata(Visibility.Hidden));

        protected Visibility NewNotificationVisibility
        {
            get => (Visibility)GetValue(NewNotificationVisibilityProperty);
            set => SetValue(NewNotificationVisibilityProperty, value);
        }

        /// <summary>
        /// Relies on _notificationMenu, which is set only by the style-matched wiring in
        /// OnApplyTemplate.
        /// </summary>
        public void CloseMenu()
        {
            _notificationMenu.Close();
        }
    }
}
