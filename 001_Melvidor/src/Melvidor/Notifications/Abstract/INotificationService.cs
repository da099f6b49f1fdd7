/*
 * Extends the base notification contract with one method per notification kind; the slicing
 * notices carry a tab id.
 */
namespace Melvidor.Notifications.Abstract
{
	public interface INotificationService : IBaseNotificationService
	{
		void NewVersionNotification(string version, bool isBeta, bool isDental);

		void SlicingCompletedNotification(string fileName, int tabId);

		void SlicingExceptionNotification(string fileName, int tabId, string contentKey);

		void FileDownloadedFromLibraryNotification(string fileName);

		void FileDownloadedErrorFromLibraryNotification(string fileName);
	}
}
