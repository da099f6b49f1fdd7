/*
 * A WPF menu item that, when given the "userMenuRectangleStyle" style, turns its template border
 * into a toggle for an account context menu, fills that menu with translated labels and shows the
 * signed-in user's avatar or initials. OnApplyTemplate wires the border click, the menu's close
 * and its primary button. ApplyMenuLocalization and SetUserProfile store the MainWindow that
 * supplies translations, the cloud-mode check and the shell reload. A flag shared by the click and
 * close handlers decides whether a border click may toggle the menu.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using UserProfileMenu;
using Launcher.Shell;
using Brushes = System.Windows.Media.Brushes;

namespace Melvidor.SolviTecWinWpf.CustomUIElements.UserMenu
{
    public class UserMenuButton : MenuItem
    {
        /// <summary>
        /// Null until ApplyMenuLocalization or SetUserProfile runs, and the border click handler
        /// calls it directly, so one of them must run before the first click.
        /// </summary>
        private MainWindow _localizationProvider;
        /// <summary>
        /// True when the next border click may toggle the menu; cleared by every click and set
        /// again only when the menu closes.
        /// </summary>
        private bool _mouseDownSubscription;

        public UserMenuButton()
        {
            _mouseDownSubscription = true;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var rectangleStyle = TryFindResource("userMenuRectangleStyle") as Style;
            // The check compares style instances, so the click and menu wiring happens only when
            // this exact resource is the control's current Style.
            if (rectangleStyle != null && rectangleStyle == Style)
            {
                //Border.
                var border = GetTemplateChild("PART_UserMenuButtonBorder") as Border;
                if (border != null)
                {
                    var contextMenu = border.ContextMenu;
                    var menu = contextMenu as AccountContextMenu;
                    if (menu != null)
                    {
                        border.MouseLeftButtonDown += (sender, args) =>
                        {
                            if (_mouseDownSubscription)
                            {
                                menu.PlacementTarget = border;
                                menu.Placement = PlacementMode.Bottom;
                                menu.PlacementRectangle = new Rect(0, 0, 0, 0);
                                menu.IsOpen = !menu.IsOpen;
                                // Runs after the toggle, so the terms entry follows the current
                                // cloud mode on every click that toggles, including one that
                                // closes the menu.
                                menu.TermsConditionsVisibility = _localizationProvider.IsCloudModeEnabled() ? Visibility.Visible : Visibility.Collapsed;
                            }
                            args.Handled = true;
                            // Cleared whether or not the menu toggled, so while the menu stays
                            // open further border clicks do nothing until Closed re-arms the flag.
                            _mouseDownSubscription = false;
                        };

                        //Context menu.
                        menu.Closed += (a, b) =>
                        {
                            _mouseDownSubscription = true;
                            b.Handled = true;
                        };
                        // The primary button is read from the menu only once its template has been
                        // applied, so the click subscription waits for that callback.
                        menu.AddTemplateApplied(new EventHandler(
                            (a, b) =>
                            {
                                var contextMenuItem = a as AccountContextMenu;
                                if (contextMenuItem != null)
                                {
                                    var logoutMenuItem = contextMenuItem.PrimaryButton;
                                    logoutMenuItem.Click += (s, ar) =>
                                    {
                                        // Reloads the shell through the stored MainWindow and then
                                        // closes the menu.
                                        _localizationProvider?.ReloadShell();
                                        contextMenuItem.IsOpen = false;
                                    };
                                }
                            }));
                    }
                }
            }
        }

        /// <summary>
        /// Replaces any stored MainWindow and sets four translated labels; before the template is
        /// applied GetTemplateChild finds no border and only the field is set.
        /// </summary>
        public void ApplyMenuLocalization(MainWindow localizationProvider)
        {
            _localizationProvider = localizationProvider;
            var border = GetTemplateChild("PART_UserMenuButtonBorder") as Border;
            if (border != null)
            {
                var menu = border.ContextMenu as AccountContextMenu;
                if (menu != null)
                {
                    menu.LogOut = _localizationProvider.T("UserMenu_LogOut");
                    menu.AccountManagement = _localizationProvider.T("UserMenu_Account_Management");
                    menu.TermsConditions = _localizationProvider.T("UserMenu_Terms_Of_Use");
                    menu.PrivacyPolicy = _localizationProvider.T("UserMenu_Privacy_Policy");
                }
            }
        }

        /// <summary>
        /// Keeps the first MainWindow it is given, ignoring later ones, and needs a non-empty
        /// FirstName and LastName because their first characters are read.
        /// </summary>
        public void SetUserProfile(Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models.MelvidorIdTokenSubject userData,
            string avatarControlServerWebressLink, MainWindow localizationProvider)
        {
            //Prevent esxception, when locater provider is null.
            if (_localizationProvider == null)
            {
                _localizationProvider = localizationProvider;
            }
            ApplyMenuLocalization(_localizationProvider);
            var avatarPresent = !string.IsNullOrEmpty(userData.Avatar);
            // For example, "Anna" and "Berg" give "AB".
            var initials = $"{userData.FirstName[0]}{userData.LastName[0]}";
            // Created even without an avatar; it is then left empty and passed to the menu with
            // its avatar hidden.
            var bitmap = new BitmapImage();
            if (avatarPresent)
            {
                // The link and file name must form an absolute URI, or the Uri constructor throws.
                var avatarPath = avatarControlServerWebressLink + "/" + userData.Avatar;
                bitmap.BeginInit();
                bitmap.UriSource = new Uri(avatarPath, UriKind.Absolute);
                bitmap.EndInit();
                var avatar = GetTemplateChild("PART_UserAvatarImage") as Image;
                if (avatar != null)
                {
                    avatar.Source = bitmap;
                }
            }
            //Grid.
            var grid = GetTemplateChild("PART_UserAvatarImageGrid") as Grid;
            if (grid != null)
            {
                grid.Visibility = avatarPresent ? Visibility.Visible : Visibility.Collapsed;
            }
            //Label.
            var label = GetTemplateChild("PART_UserInitialsBlock") as TextBlock;
            if (label != null)
            {
                label.Text = initials;
                label.Visibility = avatarPresent ? Visibility.Collapsed : Visibility.Visible;
            }
            //Border.
            var border = GetTemplateChild("PART_UserMenuButtonBorder") as Border;
            if (border != null)
            {
                var menu = border.ContextMenu as AccountContextMenu;
                if (menu != null)
                {
                    var firstName = userData.FirstName;
                    var lastName = userData.LastName;
                    // A name longer than 15 characters keeps its first 15 and gains "...", so an
                    // 18-character name is shown as 18 characters; names of 15 or fewer stay
                    // whole.
                    if (firstName.Length > 15)
                    {
                        firstName = firstName.Substring(0, 15) + "...";
                    }
                    if (lastName.Length > 15)
                    {
                        lastName = lastName.Substring(0, 15) + "...";
                    }
                    // Without an avatar, the initials sit on an opaque blue fill; with one, the
                    // border is transparent.
                    border.Background = avatarPresent ? Brushes.Transparent : new SolidColorBrush(Color.FromArgb(255, 53, 141, 244));
                    // First and last name are shown on separate lines.
                    menu.UserName = firstName + "\n" + lastName;
                    menu.Email = userData.Email;
                    menu.Initials = initials;
                    menu.Avatar = bitmap;
                    menu.AvatarVisibility = avatarPresent ? Visibility.Visible : Visibility.Collapsed;
                    menu.InitialsVisibility = avatarPresent ? Visibility.Collapsed : Visibility.Visible;
                }
            }
        }
    }
}
