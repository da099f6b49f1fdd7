/*
 * Exposes the embedded resources of the assembly this class is compiled into, and a fixed list of
 * catalog strings looked up by numeric id. Callers can enumerate resource names with
 * GetAllResourceNames and pass one to GetResourceBy to open it. GetResourceCatalogs stands alone
 * and reads only the string table.
 */
namespace Melvidor.View.Implementations
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using App.Resources;
    using StringResources;

    public class ResourceRepository : IResourceProvider
    {
        public IEnumerable<string> GetAllResourceNames()
        {
            // Names are the full manifest names, usually the default namespace plus the folder
            // path and file name, joined with dots.
            return Assembly.GetExecutingAssembly().GetManifestResourceNames();
        }

        public Stream GetResourceBy(string name)
        {
            // The name must match a manifest name exactly, case included. An unknown name yields
            // null rather than an exception. The caller owns the returned stream and must dispose
            // it.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        }

        /// <summary>
        /// Builds a new 57-entry array on each call, so every call performs 57 string table
        /// lookups.
        /// </summary>
        public IEnumerable<string> GetResourceCatalogs()
        {
            // Order follows the ids as listed. Some ids repeat (76330 four times, 76354 and 36926
            // twice each), so the sequence contains duplicates. Callers that need distinct
            // catalogs must filter them.
            return new string[]
            {
                StringTable.GetMessage(16252),
                StringTable.GetMessage(1402),
                StringTable.GetMessage(76206),
                StringTable.GetMessage(76224),
                StringTable.GetMessage(76240),
                StringTable.GetMessage(76260),
                StringTable.GetMessage(76272),
                StringTable.GetMessage(76290),
                StringTable.GetMessage(76308),
                StringTable.GetMessage(76320),
                StringTable.GetMessage(76330),
                StringTable.GetMessage(66518),
                StringTable.GetMessage(55230),
                StringTable.GetMessage(76330),
                StringTable.GetMessage(76354),
                StringTable.GetMessage(1516),
                StringTable.GetMessage(76366),
                StringTable.GetMessage(76382),
                StringTable.GetMessage(16324),
                StringTable.GetMessage(76354),
                StringTable.GetMessage(1096),
                StringTable.GetMessage(76394),
                StringTable.GetMessage(76420),
                StringTable.GetMessage(55136),
                StringTable.GetMessage(76458),
                StringTable.GetMessage(76488),
                StringTable.GetMessage(76506),
                StringTable.GetMessage(76530),
                StringTable.GetMessage(76546),
                StringTable.GetMessage(36926),
                StringTable.GetMessage(76560),
                StringTable.GetMessage(76578),
                StringTable.GetMessage(76594),
                StringTable.GetMessage(76614),
                StringTable.GetMessage(76636),
                StringTable.GetMessage(36926),
                StringTable.GetMessage(76650),
                StringTable.GetMessage(74700),
                StringTable.GetMessage(6844),
                StringTable.GetMessage(76330),
                StringTable.GetMessage(36082),
                StringTable.GetMessage(76668),
                StringTable.GetMessage(76688),
                StringTable.GetMessage(76330),
                StringTable.GetMessage(76702),
                StringTable.GetMessage(76734),
                StringTable.GetMessage(76748),
                StringTable.GetMessage(76764),
                StringTable.GetMessage(76790),
                StringTable.GetMessage(76804),
                StringTable.GetMessage(76828),
                StringTable.GetMessage(76842),
                StringTable.GetMessage(76870),
                StringTable.GetMessage(76888),
                StringTable.GetMessage(76906),
                StringTable.GetMessage(76924),
                StringTable.GetMessage(76946)
            };
        }
    }
}
