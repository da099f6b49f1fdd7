/*
 * Builds the WPF menu bar of MainWindow from the shared menu model held by MainMenuBase.
 * OnMenusBuilt turns five shared menus into MenuItems in MenuLeft, adds the user and notification
 * buttons, and moves each sub-item of RecentFilesMenu into MenuRight as a styled button. BuildItem
 * converts a shared item recursively and wires its Toggled and Changed events back to
 * SetMenuEnabled and SetMenuVisible. ChangeLanguage later rebuilds MenuLeft, and
 * PopulateRecentFiles swaps one entry of its first menu.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using HomeMenu;
using Launcher.Shell;
using BrowserTabs;
using StringResources;
using Melvidor.SolviTecWinWpf.CustomUIElements.NotificationMenu;
using Melvidor.SolviTecWinWpf.CustomUIElements.UserMenu;

namespace MainMenu
{
    public class MainMenuController : MainMenuBase

    {
        readonly MainWindow window;
        /// <summary>
        /// Handed on to each NotificationMenuButton built here.
        /// </summary>
        readonly IServiceProvider serviceProvider;
        /// <summary>
        /// Stored at construction and only exposed through GetDispatcher; nothing in this class
        /// uses it directly.
        /// </summary>
        readonly Dispatcher dispatcher;

        public Dispatcher GetDispatcher()
        {
            return dispatcher;
        }

        public MainMenuController(MainWindow window, BrowserTabsControl browserTabs, Dispatcher dispatcher, IServiceProvider serviceProvider) : base(browserTabs, serviceProvider)
        {
            this.dispatcher = dispatcher;
            this.window = window;
            this.serviceProvider = serviceProvider;
        }

        protected sealed override void OnMenusBuilt()
        {
            var layerItem = BuildItem(FileMenu);
            var modifyItem = BuildItem(ModelMenu);
            var printerItem = BuildItem(ProjectMenu);
            var supportItem = BuildItem(ViewMenu);
            var helpItem = BuildItem(HelpMenu);

            // The order of these adds fixes each menu's position, and PopulateRecentFiles reads
            // position 0.
            window.MenuLeft.Items.Add(layerItem);
            window.MenuLeft.Items.Add(modifyItem);
            window.MenuLeft.Items.Add(printerItem);
            window.MenuLeft.Items.Add(supportItem);
            window.MenuLeft.Items.Add(helpItem);

            window.UserMenu.Items.Add(BuildUserMenuButton());
            window.NotificationMenu.Items.Add(BuildNotificationMenuButton());

            var settingsItem = BuildItem(RecentFilesMenu);

            // i indexes the shared sub-items while j walks the WPF list. Each pass removes the
            // element at j and steps j back, so j is 0 on every pass and the loop ends once
            // settingsItem is empty. With three sub-items, the passes take element 0 three times
            // with i = 0, 1, 2.
            int i = 0;
            for (int j = 0; j < settingsItem.Items.Count; j++)
            {
                var element = (MenuItem)settingsItem.Items[j];
                // The name comes from the shared sub-item at the same position, since the built
                // MenuItem carries only the header.
                var name = RecentFilesMenu.GetSubItems()[i]?.Name;

                // Removing comes first because a WPF element can belong to only one items list.
                // Adding it to MenuRight while it is still in settingsItem would throw.
                settingsItem.Items.Remove(element);
                
                // A sub-item named Foo looks up FooMenuButtonStyle, and a null name gives just
                // MenuButtonStyle. FindResource throws if the key is missing, while as yields null
                // if the resource is not a Style.
                element.Style = window.FindResource($"{name}" + "MenuButtonStyle") as Style;
                window.MenuRight.Items.Add(element);
                j--;
                i++;
            }
        }

        MenuItem BuildUserMenuButton()
        {
            return new UserMenuButton
            {
                Style = window.FindResource("UserMenuButtonStyle") as Style
            };
        }

        MenuItem BuildNotificationMenuButton()
        {
            return new NotificationMenuButton(serviceProvider)
            {
                Style = window.FindResource("NotificationMenuButtonStyle") as Style
            };
        }

        /// <summary>
        /// Runs when a shared item raises Toggled; the change is passed through
        /// mainWindow.RunInBackground instead of being set directly.
        /// </summary>
        protected override void SetMenuEnabled(object sender, bool args)
        {
            if(sender is MenuItem item)
                mainWindow.RunInBackground(() => item.IsEnabled = args);
        }

        protected override void SetMenuVisible(object sender, bool args)
        {
            // Collapsed rather than Hidden, so a hidden item gives up its space in the menu.
            if (sender is MenuItem item)
                mainWindow.RunInBackground(() => item.Visibility = args ? Visibility.Visible : Visibility.Collapsed);
        }

        public override void PopulateRecentFiles(ref Melvidor.Shared.Implementations.Menu.MenuItem shared)
        {
            base.PopulateRecentFiles(ref shared);

            var leftPanel = window.MenuLeft;

            MenuItem layerItem = null;
            // The File menu is assumed to be the first item of MenuLeft, as added by OnMenusBuilt
            // and ChangeLanguage.
            if (leftPanel.Items.Count > 0)
                layerItem = (MenuItem)leftPanel.Items[0];

            if (layerItem == null)
                return;

            // The target submenu is found by its header, the translated text of a fixed message. A
            // match therefore needs the headers to have been built in the same language as the
            // current localization.
            var currentName = projectService.GetLocalization().Translate(StringTable.GetMessage(6298));

            int index = -1;
            for (int i = 0; i < layerItem.Items.Count; i++)
            {
                if (layerItem.Items[i] is MenuItem _item && (string)_item.Header == currentName)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
                return;

            // Only the matching sub-item is replaced, rebuilt from shared with fresh event wiring;
            // the rest of the File menu is untouched.
            layerItem.Items[index] = BuildItem(shared);
        }

        public override void ChangeLanguage(EventArgs e)
        {
            // The rebuild runs after the base call, so the new items read the shared menus as they
            // stand once it returns.
            base.ChangeLanguage(e);

            var layerItem = BuildItem(FileMenu);
            var modifyItem = BuildItem(ModelMenu);
            var printerItem = BuildItem(ProjectMenu);
            var supportItem = BuildItem(ViewMenu);
            var helpItem = BuildItem(HelpMenu);

            // Clearing before re-adding keeps MenuLeft at exactly five items. Only MenuLeft is
            // rebuilt, so MenuRight, UserMenu and NotificationMenu keep their items.
            window.MenuLeft.Items.Clear();

            window.MenuLeft.Items.Add(layerItem);
            window.MenuLeft.Items.Add(modifyItem);
            window.MenuLeft.Items.Add(printerItem);
            window.MenuLeft.Items.Add(supportItem);
            window.MenuLeft.Items.Add(helpItem);
        }

        MenuItem BuildItem(Melvidor.Shared.Implementations.Menu.MenuItem shared)
        {
            MenuItem item = new ();

            item.Header = shared.Header;
            // The tooltip text is shown in the InputGestureText column, and a null Tooltip shows
            // as no text.
            item.InputGestureText = shared.Tooltip ?? string.Empty;
            item.IsEnabled = shared.IsEnabled;
            item.Visibility = shared.IsEnabled ? Visibility.Visible : Visibility.Collapsed;
            item.Width = shared.Width;

            // Clicking these items does not move keyboard focus onto them.
            item.Focusable = false;

            // These lambdas capture item and shared, so later events on the shared item reach this
            // particular WPF item.
            item.Click += (sender, args) => shared.OnClicked();
            shared.Toggled += (sender, args) => SetMenuEnabled(item, args);
            shared.Changed += (sender, args) => SetMenuVisible(item, args);

            // Recursion mirrors the whole subtree, and any entry that is not a shared MenuItem
            // becomes a Separator.
            foreach (var iem in shared.GetSubItems())
            {
                if (iem is Melvidor.Shared.Implementations.Menu.MenuItem _item)
                    item.Items.Add(BuildItem(_item));
                else
                    item.Items.Add(new Separator());
            }

            return item;
        }
    }
}
