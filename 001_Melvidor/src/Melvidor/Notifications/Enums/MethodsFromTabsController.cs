/*
 * Names tab-controller actions, with None as zero, the default value.
 */
namespace Melvidor.Notifications.Enums
{
	public enum MethodsFromTabsController
	{
		None,
		OpenUrlInExternalBrowser,
		OpenUrlInCloudTab,
		FocusTabById,
		AddSolviTecFolderItem,
		GoToCloudUrl,
		OpenUpdateInfoPopup,
		StartUpdateBeta,
	}
}
