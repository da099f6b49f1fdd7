/*
 * Keeps a most-recent-first list of up to ten printer identifier strings, stored one per line in a
 * file inside the given directory. The constructor loads the file, creating it if absent.
 * AddRecent and RemoveRecent change the in-memory list and rewrite the whole file. ExtractSlices
 * filters the list down to entries matching a profile Id from the given source. File errors are
 * swallowed, leaving an empty list on load failure.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrinterCatalog;
using SliceExport;

namespace RecentPrinters
{
    public class RecentPrinterList : ISliceExporter
    {
        private readonly string _directory;
        private readonly string _filePath;
        private readonly List<string> _persistPrintersIps;

        public RecentPrinterList(string directory)
        {
            _directory = directory;
            _filePath = Path.Combine(_directory, Z_STRING.s_SolviTecLast10ConnectedPrinters);
            _persistPrintersIps = ReadCurrentPersistedData();
        }
        
        private List<string> ReadCurrentPersistedData()
        {
            var printersIps = new List<string>();

            try
            {
                // A missing file is created empty, along with its directory, so later saves have a
                // target; the list then starts empty.
                if (!File.Exists(_filePath))
                {
                    Directory.CreateDirectory(_directory);
                    File.Create(_filePath).Dispose();
                }
                else
                {
                    printersIps = File.ReadAllLines(_filePath).ToList();
                    // Only the first ten lines are kept, matching the limit AddRecent enforces.
                    while (printersIps.Count > 10)
                    {
                        printersIps.RemoveAt(printersIps.Count - 1);
                    }
                }
            }
            catch
            {
            }

            return printersIps;
        }

        public List<string> ExtractSlices(ProfileSourceBase availablePrinters)
        {
            var printers = availablePrinters.ListProfiles();
            // Keeps the stored order and drops any entry that no profile's Id text matches.
            return _persistPrintersIps.Where(pId => printers.Any(p => p.Id.ToString() == pId)).ToList();
        }

        public void AddRecent(string printerIp)
        {
            // Moving an existing entry to the front avoids duplicates; e.g. [A, B, C] plus C
            // becomes [C, A, B].
            if(_persistPrintersIps.Contains(printerIp))
            {
                _persistPrintersIps.Remove(printerIp);
            }

            _persistPrintersIps.Insert(0, printerIp);

            while (_persistPrintersIps.Count > 10)
            {
                _persistPrintersIps.RemoveAt(_persistPrintersIps.Count - 1);
            }

            SaveData();
        }
        
        public void RemoveRecent(string printerIp)
        {
            // Removing an absent entry changes nothing, but the file is still rewritten.
            _persistPrintersIps.Remove(printerIp);
            SaveData();
        }

        private void SaveData()
        {
            try
            {
                File.WriteAllLines(_filePath, _persistPrintersIps);
            }
            catch
            {
            }
        }
    }
}
