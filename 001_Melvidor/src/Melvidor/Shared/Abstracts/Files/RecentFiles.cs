/*
 * Keeps a bounded list of recently used files, saved one per line in a file under an
 * application-data folder read from configuration. Reading splits each line into a path and
 * optional description and drops paths that no longer exist or repeat. Adding tidies the path,
 * checks its extension against the supported formats, moves the entry to the newest position,
 * trims the oldest past twelve, rewrites the file and raises CollectionChanged. FilesList and
 * FileName are not assigned in this class, so they must be set before those paths run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Configuration;
using RecentFileModels;

namespace Melvidor.Shared.Abstracts.Files
{
    public abstract class RecentFiles : IRecentFiles {
        protected readonly List<string> SupportedExtensions;

        /// <summary>
        /// GetRecentFilesList hands out this same instance, which AddFileToList later changes in
        /// place.
        /// </summary>
        protected List<RecentFileEntry> FilesList;

        public event System.EventHandler CollectionChanged;

        public System.EventArgs EmptyArgs;

        private const int MaxLength = 12;

        protected string FileName;
        
        protected string AppDataPath;
        
        /// <summary>
        /// Lock object guarding FilesList changes and the file rewrite in AddFileToList.
        /// </summary>
        private readonly System.Object _o;

        protected RecentFiles(App.Resin.Printing.IResinFileFormats fileExtensionService,
            Microsoft.Extensions.Configuration.IConfiguration configuration) {
            _o = new System.Object();
            AppDataPath = Microsoft.Extensions.Configuration.ConfigurationBinder.GetValue<string>(configuration,
                StringResources.StringTable.GetMessage(34));
            SupportedExtensions = Enumerable.ToList<string>(fileExtensionService.AllFormatNames());
        }

        private string GetFullPath() {
            return Path.Combine(AppDataPath,
                FileName);
        }

        public List<RecentFileEntry> GetRecentFilesList() {
            return FilesList;
        }

        /// <summary>
        /// A missing list file is created, along with its folder, and an empty list returned; any
        /// exception also yields an empty list.
        /// </summary>
        protected List<RecentFileEntry> ReadRecentFromFile() {
            try {
                if (File.Exists(GetFullPath())) {
                    List<string> list = File.ReadAllLines(GetFullPath()).ToList();

                    List<RecentFileEntry> files = new List<RecentFileEntry>();

                    foreach (var element in list) {
                        String file;
                        String description = "";
                        // Splits at the first ';', so a description may contain ';' but a path
                        // cannot; a trailing ';' leaves the description empty.
                        int index = element.IndexOf(';');
                        if (index > -1) {
                            file = element.Substring(0, index);
                            if (index + 1 < element.Length) {
                                description = element.Substring(index+1);
                            }
                        }
                        else {
                            file = element;
                        }

                        file = file.Replace(StringResources.StringTable.GetMessage(64278), StringResources.StringTable.GetMessage(13320));
                        // The first occurrence of a path wins, and entries whose file no longer
                        // exists are dropped.
                        if (File.Exists(file) && !files.Any(r => r.Path == file)) {
                            files.Add(new RecentFileEntry(file, description));
                        }
                    }

                    return files;
                }

                Directory.CreateDirectory(AppDataPath);
                File.Create(GetFullPath()).Dispose();
            }
            catch (Exception e) {
            }

            return new List<RecentFileEntry>();
        }

        public void AddFileToList(string file, string description) {
            // A leading double separator marks a network path and is kept.
            string prefix = file.StartsWith("\\\\") ? "\\\\" : "";
            // Empty segments are discarded, so doubled or trailing backslashes collapse before the
            // segments are rejoined with the string-table separator.
            file = prefix + string.Join(StringResources.StringTable.GetMessage(13320),
                file.Split('\\')
                    .Where(x => !string.IsNullOrEmpty(x)));

            // Only the file's extension is lowercased; the supported list is compared as stored.
            var extension = Path.GetExtension(file)
                .ToLower();

            if (SupportedExtensions.Contains(extension)) {
                lock (_o) {
                    // Removing an existing entry before appending moves a re-added file to the end
                    // instead of duplicating it.
                    FilesList.RemoveAll(r => r.Path == file);
                    FilesList.Add(new RecentFileEntry(file, description));
                    // Newest entries sit at the end, so with twelve entries a thirteenth add drops
                    // index 0, the oldest.
                    if (FilesList.Count > MaxLength) {
                        FilesList.RemoveAt(0);
                    }

                    List<string> strList =
                        Enumerable.ToList(FilesList.Select(_file => _file.Path + StringResources.StringTable.GetMessage(22216) + _file.GetDescription()));

                    try {
                        File.WriteAllLines(GetFullPath(), strList);
                    }
                    catch (Exception e) {
                    }
                }
                
                try {
                    FileInfo fi = new FileInfo(file);
                    fi.LastAccessTime = System.DateTime.Now;
                }
                catch (Exception e) {
                }

                // Raised after every supported add, even if the list file or access time could not
                // be written.
                CollectionChanged?.Invoke(this,
                    EmptyArgs);
            }
        }
    }
}
