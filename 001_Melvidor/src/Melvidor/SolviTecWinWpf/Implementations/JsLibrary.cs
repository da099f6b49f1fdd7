/*
 * Saves a project's part files into the application folder. The project XML is deserialized, and
 * each part's WebFile is downloaded in turn, because each download is awaited inside the loop.
 * Each file is written under its bare file name, and a success or error notification is raised per
 * file. Because the method is async void, its caller continues once the first await is reached and
 * cannot await completion.
 */
namespace Melvidor.SolviTecWinWpf.Implementations
{
    using System;
    using System.IO;
    using System.Net;
    using Melvidor.Notifications.Abstract;
    using Melvidor.Shared.Implementations.Library;
    using Melvidor.View.Abstracts;
    using global::FileDownloads;
    using global::App.State;
    using global::ProjectSerialization;

    public class JsLibrary : IJsLibrary
    {
        private readonly string _solviTecFolder;
        private readonly INotificationService _notificationService;
        private readonly IFileDownloader _libraryClient;

        public JsLibrary(IApplicationContext applicationState, INotificationService notificationService, IFileDownloader libraryClient)
        {
            // The target folder is read once, here, and reused for every later save.
            _solviTecFolder = applicationState.AppSettings.ApplicationFolder;
            _notificationService = notificationService;
            _libraryClient = libraryClient;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        public async void SaveProjectToLibrary(string xml)
        {
            Project project = ProjectSerializer.DeserializeXmlString(xml);

            // A project with null Parts writes nothing and creates no folder.
            if (project.Parts != null)
            {
                string subfolder = _solviTecFolder;

                // Check if subfolder exists and if not, create it
                if (!Directory.Exists(subfolder))
                {
                    // CreateDirectory also creates any missing parent directories.
                    Directory.CreateDirectory(subfolder);
                }

                foreach (var part in project.Parts)
                {
                    // Keeps only the last path segment, e.g. "models/a/b.stl" gives "b.stl". Parts
                    // whose names match therefore share one fullPath, and the later download
                    // overwrites the earlier.
                    string fileName = Path.GetFileName(part.WebFile);

                    if (fileName != null)
                    {
                        var fullPath = Path.Combine(subfolder, fileName);

                        var file = await _libraryClient.DownloadFile(part.WebFile);

                        if (file.HasSucceeded())
                        {
                            // Save the file to download folder
                            await using (var fileStream = new FileStream(fullPath, FileMode.Create))
                            {
                                // FileMode.Create truncates an existing file of the same name
                                // before the copy.
                                await file.Data.CopyToAsync(fileStream);

                                _notificationService.FileDownloadedFromLibraryNotification(fileName);
                            }
                        }
                        else
                        {
                            // A failed download is reported, and the loop goes on to the remaining
                            // parts.
                            _notificationService.FileDownloadedErrorFromLibraryNotification(fileName);
                        }
                    }
                }
            }
        }
    }
}
