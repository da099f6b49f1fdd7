/*
 * Turns recent-file entries into HomeFile rows, taking date, name, extension and full path from
 * the file system and the description from the entry.
 */
using System.Collections.Generic;
using System.IO;
using RecentFileModels;
namespace Melvidor.Shared.Implementations.Helpers
{
    public class ConvertToHomeFilesHelper
    {
        public static List<Melvidor.Shared.Implementations.Models.HomeFile> ConvertToHomeFiles(List<RecentFileEntry> fileList)
		{
			// A null input gives null, not an empty list.
			if (fileList == null)
			{
				return null;
			}
			List<Melvidor.Shared.Implementations.Models.HomeFile> list = new List<Melvidor.Shared.Implementations.Models.HomeFile>();
			foreach (RecentFileEntry file in fileList)
			{
				// An entry whose path or description throws is skipped silently, so the result can
				// be shorter than the input.
				try
				{
					FileInfo fileInfo = new FileInfo(file.Path);
					Melvidor.Shared.Implementations.Models.HomeFile item = new Melvidor.Shared.Implementations.Models.HomeFile
					{
						Date = fileInfo.LastAccessTime.ToString(StringResources.StringTable.GetMessage(55674)),
						Extension = fileInfo.Extension,
						Name = fileInfo.Name,
						Description = file.GetDescription(),
						FullPath = fileInfo.FullName
					};
					list.Add(item);
				}
				catch
				{
				}
			}
			return list;
		}
    }
}
