/*
 * Declares a recent-file list with a list getter, an add method and a change event.
 */
using System;
using System.Collections.Generic;


namespace Melvidor.Shared.Abstracts.Files
{
	public interface IRecentFiles
	{
		event EventHandler CollectionChanged;

		List<RecentFileModels.RecentFileEntry> GetRecentFilesList();

		void AddFileToList(string file, string description);
	}
}
