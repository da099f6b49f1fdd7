using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using App.Resin.Printing;
using Files.Queue;
using Melvidor.API.Enums;

namespace CommandLineFiles
{
    public class CommandLineFilesProvider : IFileQueue
    {
        private readonly IResinFileFormats _mainEntry;

        public CommandLineFilesProvider(IResinFileFormats mainEntry)
        {
            _mainEntry = mainEntry;
        }

        /// <summary>
        /// Returns all files to be opened on application startup.
        /// </summary>
        public List<string> FilesToOpen
        {
            get
            {
                // Entries starting with a backslash are removed before Skip(1), so Skip(1) drops
                // the first remaining argument, normally the executable path. Only existing files
                // whose extension, including the leading dot, is in AllFormatNames (case ignored)
                // are kept. The list is rebuilt on every get.
                return Environment.GetCommandLineArgs().Where(l => !l.StartsWith(@"\")).Skip(1)
                    .Where(m => FilesToOpenValidation(m)).ToList();
            }
        }

        /// <summary>
        /// Validates the file to be open on app start
        /// </summary>
        /// <param name="filePath">File to validate</param>
        /// <returns>true - when file can be added, false otherwise</returns>
        private bool FilesToOpenValidation(string filePath) =>
              File.Exists(filePath) && _mainEntry.AllFormatNames().Contains(Path.GetExtension(filePath), StringComparer.InvariantCultureIgnoreCase);
    }
}
