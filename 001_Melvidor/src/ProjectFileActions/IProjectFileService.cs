/*
 * Declares project file handling: settable open/save strings, last opened and saved paths, import
 * and save filters, and pickers for projects and folders.
 */
namespace ProjectFileActions
{
    public interface IProjectFileService
    {
        string OpenImport { get; set; }

        string OpenProject { get; set; }

        string SaveProject { get; set; }

        string GetLastOpenedFile();

        void SetLastOpenedFile(string path);

        string GetLastSavedFile();

        void SetLastSavedFile(string path);

        string Save { get; set; }

        string GetCurrentProjectName();

        string GetProjectFolder();

        string GetImportFilter();

        string GetSaveFilter();

        /// <summary>
        /// The optional path and folder arguments below default to an empty string, not null.
        /// </summary>
        string BrowseProject(string initialPath = "");

        string SaveProjectPicker(string path);

        /// <summary>
        /// `folder` is optional, so a caller can resolve a path on its own.
        /// </summary>
        string ResolvePath(string path, string folder = "");

        string PickFolder(string initialFolder = "");

        string GetDefaultFolder();
    }
}
