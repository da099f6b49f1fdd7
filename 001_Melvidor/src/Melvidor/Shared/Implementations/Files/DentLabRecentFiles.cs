/*
 * A recent-files list that sets its own file name from the string table and then fills FilesList
 * through the base class.
 */
using App.Resin.Printing;
using Microsoft.Extensions.Configuration;
using StringResources;
using Melvidor.Shared.Abstracts.Files;

namespace Melvidor.Shared.Implementations.Files
{
    public class DentLabRecentFiles : RecentFiles
    {
        public DentLabRecentFiles(IResinFileFormats fileExtensionService, IConfiguration configuration)
            : base(fileExtensionService, configuration)
        {
            // Assigned before ReadRecentFromFile runs, so that call sees this class's name.
            FileName = StringTable.GetMessage(55918);
            FilesList = ReadRecentFromFile();
        }
    }
}
