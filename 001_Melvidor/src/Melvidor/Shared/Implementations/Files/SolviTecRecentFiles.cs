/*
 * A recent-files list whose file name comes from its own string table entry, with the list read
 * through RecentFiles.
 */
using App.Resin.Printing;
using Microsoft.Extensions.Configuration;
using StringResources;
using Melvidor.Shared.Abstracts.Files;

namespace Melvidor.Shared.Implementations.Files
{
    public class SolviTecRecentFiles : RecentFiles
    {
        public SolviTecRecentFiles(IResinFileFormats fileExtensionService, IConfiguration configuration)
            : base(fileExtensionService, configuration)
        {
            // Must come before ReadRecentFromFile, which runs with whatever FileName holds at that
            // moment.
            FileName = StringTable.GetMessage(55978);
            FilesList = ReadRecentFromFile();
        }
    }
}
