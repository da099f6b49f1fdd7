/*
 * Declares project file commands: recent and last-save paths, save format, the import, open and
 * save path properties, browse dialogs, import filters and path building. Paths and formats are
 * plain strings. Several parameters default to an empty string rather than null, so an
 * implementation gets empty text when a caller leaves them out.
 */
#pragma warning disable CS1591
using System.Collections.Generic;

namespace App.Project.Commands
{

	public interface IProjectCommands
	{
		string GetRecentProjectPath();

		void SetRecentProjectPath(string path);

		string GetLastSavePath();

		void SetLastSavePath(string path);

		string OpenImport
		{
			get;
			set;
		}

		string OpenProject
		{
			get;
			set;
		}

		string SaveProject
		{
			get;
			set;
		}

		string GetSaveFormat();

		void SetSaveFormat(string format);

		string Save
		{
			get;
			set;
		}

		string BrowseForImport();

		string BrowseForProject();

		List<string> GetRecentFiles();

		string GetDefaultFolder();

		string GetImportFilter(string extension = "");

		string SaveProjectPicker(string path);

		string ResolveProjectName(string name, string extension = "");

		string BrowseForExport(string fileName = "");

		string GetProjectTitle();

		string BuildProjectPath(string fileName = "");

		string GetExportFolder();
	}
}
