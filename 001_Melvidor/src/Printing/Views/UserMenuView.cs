/*
 * Switches the view between the signed-in user menu and the guest panel, keeping the notification
 * state in step with login.
 */
using System;
using System.Windows;
using ajgK8svXeSQRNBvomGK;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using wFrDc9wgesUnGimTxb5;
using Melvidor.SolviTecWinWpf.CustomUIElements.UserMenu;
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;

namespace Printing.Views;

public partial class UserMenuView : ViewBase
{
	private async void RefreshUserMenu(bool res)
	{
		if (!res)
		{
			// Width NaN lets WPF size the guest panel automatically, while width 0 hides the menu.
			UserMenu.Width = 0.0;
			GetGuestPanel().Width = double.NaN;
			_notificationService.ClearRemoteNotifications();
			_notificationService.IsNewNotification.OnNext(false);
			return;
		}
		UserMenu.Width = double.NaN;
		GetGuestPanel().Width = 0.0;
		await _accountService.RefreshAsync();
		MelvidorIdTokenSubject tokenSubject = _accountService.GetTokenSubject();
		if (tokenSubject != null)
		{
			IOptions<SettingsOptions> options = _serviceProvider.GetRequiredService<IOptions<SettingsOptions>>();
			((UserMenuButton)UserMenu.Items[0]).Setup(tokenSubject, options.Value.GetUserMenuSettings(), this);
		}
		int unreadCount = await _notificationService.GetUnreadNotificationsCount();
		await _notificationService.GetNotifications();
		// The flag is only raised here, so a zero count leaves the earlier value in place.
		if (unreadCount > 0)
		{
			_notificationService.IsNewNotification.OnNext(true);
		}
	}
}
