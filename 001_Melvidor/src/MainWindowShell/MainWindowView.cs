/*
 * Switches the menu between logged-in and logged-out layouts, loading account and notification
 * data on login and clearing it on logout.
 */
using System.Reactive.Subjects;
using System.Threading.Tasks;
using A0HisUGabnxGuVRRnBT;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using q600FpH5saMbDDByeEP;

namespace MainWindowShell
{
    public partial class MainWindowView : ViewBase
    {
        private async Task RefreshMenuState(bool isLoggedIn)
        {
            if (isLoggedIn)
            {
                // Width NaN makes WPF size the menu to its content, and width 0 collapses the
                // login button while keeping it in the tree.
                UserMenu.Width = double.NaN;
                GetLoginButton().Width = 0.0;
                var tokenSubject = _accountService.GetTokenSubject();
                // With no token subject, initialization is skipped, but refresh and notifications
                // still run.
                if (tokenSubject != null)
                {
                    IOptions<AppOptions> options = _serviceProvider.GetRequiredService<IOptions<AppOptions>>();
                    ((Melvidor.SolviTecWinWpf.CustomUIElements.UserMenu.UserMenuButton)UserMenu.Items[0]).Initialize(tokenSubject, options.Value.GetAccountUrl(), this);
                }
                await _accountService.RefreshAsync();
                // The count is read before the list is fetched, and only a positive count pushes
                // true, so a zero count leaves the flag as it was.
                int unreadCount = await _notificationService.GetUnreadNotificationsCount();
                await _notificationService.GetNotifications();
                if (unreadCount > 0)
                {
                    ((SubjectBase<bool>)_notificationService.IsNewNotification).OnNext(true);
                }
            }
            else
            {
                UserMenu.Width = 0.0;
                GetLoginButton().Width = double.NaN;
                // `IsNewNotification` must really be a `SubjectBase<bool>`, or the cast below
                // throws.
                _notificationService.ClearRemoteNotifications();
                ((SubjectBase<bool>)_notificationService.IsNewNotification).OnNext(false);
            }
        }
    }
}
