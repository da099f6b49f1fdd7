/*
 * Turns app events such as a new release, finished or failed slicing and library downloads into
 * notifications by calling the inherited AddNotification with localization keys for the link,
 * title and message. Each method puts its file name or version into a one-entry dictionary under
 * the key "Version", and most attach a MethodsFromTabsController action with optional arguments.
 * The class has no fields; the constructor hands all four services to the base class.
 */
namespace Melvidor.Notifications.Services
{
  using System;
  using System.Collections.Generic;
  using NotificationContracts;
  using DeviceEvents;
  using Localization;
  using UserAccounts;
  using Melvidor.Notifications.Abstract;
  using Melvidor.Notifications.Enums;

  public sealed class NotificationService : BaseNotificationService, INotificationService, IBaseNotificationService
  {
    public NotificationService(INotificationService2 notificationClient, IWifiDeviceEvents notificationHubService, ILocalizationService translationManager, IAccountService melvidorIdClient)
      : base(notificationClient, notificationHubService, translationManager, melvidorIdClient)
    {
    }

    /// <summary>
    /// The link key depends on both flags, checked dental first, then beta. Only isBeta changes the
    /// tab method, so dental and non-dental releases share OpenUpdateInfoPopup or StartUpdateBeta.
    /// </summary>
    public void NewVersionNotification(string version, bool isBeta, bool isDental)
    {
      var parameters = new Dictionary<string, object>()
      {
        { "Version", version }
      };
      // Example: isDental true and isBeta false gives the link key "ZNewDentalVersionDownloadURL"
      // with OpenUpdateInfoPopup.
      this.AddNotification(
        dataLink: isDental ? isBeta ? "ZNewDentalVersionBetaDownloadURL" : "ZNewDentalVersionDownloadURL" : isBeta ? "ZNewVersionBetaDownloadURL" : "ZNewVersionDownloadURL",
        title: "ZTitle_NewVersionAvailable",
        message: "ZM_DownloadNewVersion",
        parameters: parameters,
        methodsFromTabs: isBeta ? MethodsFromTabsController.StartUpdateBeta : MethodsFromTabsController.OpenUpdateInfoPopup,
        methodParams: null
      );
    }

    public void SlicingCompletedNotification(string fileName, int tabId)
    {
      var parameters = new Dictionary<string, object>()
      {
        { "Version", fileName }
      };
      // The tab id is the only method argument, so FocusTabById gets the tab passed in.
      var methodParams = new List<object>()
      {
        tabId
      };
      this.AddNotification(
        dataLink: "ZNotificationSlicingCompletedLink",
        title: "ZTitle_SlicingCompleted",
        message: "ZM_SlicingCompleted",
        parameters: parameters,
        methodsFromTabs: MethodsFromTabsController.FocusTabById,
        methodParams: methodParams
      );
    }

    public void SlicingExceptionNotification(string fileName, int tabId, string contentKey)
    {
      var parameters = new Dictionary<string, object>()
      {
        { "Version", fileName }
      };
      var methodParams = new List<object>()
      {
        tabId
      };
      // The title is the caller's contentKey rather than a fixed key, so each failure can show its
      // own title while the message key stays the same.
      this.AddNotification(
        dataLink: "ZNotificationSlicingExceptionLink",
        title: contentKey,
        message: "ZM_FoundErrorsInFileSlicedFile",
        parameters: parameters,
        methodsFromTabs: MethodsFromTabsController.FocusTabById,
        methodParams: methodParams
      );
    }

    /// <summary>
    /// Library downloads pass no method parameters to AddSolviTecFolderItem.
    /// </summary>
    public void FileDownloadedFromLibraryNotification(string fileName)
    {
      var parameters = new Dictionary<string, object>()
      {
        { "Version", fileName }
      };
      // AddSolviTecFolderItem is the same action that NotificationItem picks for links that do not
      // contain "http".
      this.AddNotification(
        dataLink: "ZExplorerZ-Library",
        title: "ZFileDownloadedFromLibrary",
        message: "ZM_DownloadNewVersion",
        parameters: parameters,
        methodsFromTabs: MethodsFromTabsController.AddSolviTecFolderItem,
        methodParams: null
      );
    }

    public void FileDownloadedErrorFromLibraryNotification(string fileName)
    {
      var parameters = new Dictionary<string, object>()
      {
        { "Version", fileName }
      };
      // This call uses a different argument list: an empty string follows the parameters, in place
      // of a tab action and its arguments.
      this.AddNotification(
        dataLink: "ZErrorOccuredWhileDownloadingFileFromLibrary",
        title: "ZFileDownloadedErrorFromLibrary",
        message: "ZM_FoundErrorsInFileSlicedFile",
        parameters: parameters,
        ""
      );
    }
  }
}
