/*
 * Looks up installer links from release manifests and opens them. GetDownloadLink maps an update
 * program to its releases address, downloads the JSON through WebClient, reads the stable entry
 * and returns its Windows installer link. LaunchInstaller checks that a link is a web address or a
 * local file before handing it to the shell.
 */
using System;
using System.Diagnostics;
using System.Net;
using Newtonsoft.Json;
using ApiModels;
using Lookup.Models;
using Melvidor.API.Enums;

namespace Updates
{
    public static class UpdateHelper
    {
        public static string GetPrimaryUrl() => GetDownloadLink(UpdateProgram.Firmware);
        public static string GetSecondaryUrl() => GetDownloadLink(UpdateProgram.DesktopApp);

        public static void LaunchInstaller(string url)
        {
            var target = GetLaunchTarget(url);

            // rundll32 runs the FileProtocolHandler entry of url.dll, which opens the target with
            // the default program for its scheme or file type.
            Process.Start(new ProcessStartInfo()
            {
                FileName = "rundll32.exe",
                Arguments = "url.dll,FileProtocolHandler " + target,
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
            });
        }

        private static string GetLaunchTarget(string url)
        {
            // Only absolute http or https addresses and local, non-network file paths pass.
            // AbsoluteUri gives the escaped form and LocalPath gives the plain file path.
            if (!string.IsNullOrWhiteSpace(url) && Uri.TryCreate(url.Trim(), UriKind.Absolute, out var uri))
            {
                if (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp)
                    return uri.AbsoluteUri;
                if (uri.IsFile && !uri.IsUnc)
                    return uri.LocalPath;
            }

            throw new ArgumentException("The installer location is not a web address or a local file.", nameof(url));
        }

        public static bool IsUrlReachable(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return false;
            
            HttpWebResponse response = null;
            var request = (HttpWebRequest) WebRequest.Create(url);
            request.UserAgent = "melvidor_editor";
            // A HEAD request asks for headers only. HttpWebRequest reports error status codes as
            // WebException, so those count as unreachable.
            request.Method = "HEAD";

            var isValid = true;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException)
            {
                isValid = false;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            
            return isValid;
        }
        
        private static string GetDownloadLink(UpdateProgram update)
        {
            // An unrecognised value throws before any network request is made.
            var ReleasesUrl = update switch
            {
                UpdateProgram.Firmware => "https://updates.example/firmware/releases",
                UpdateProgram.DesktopApp => "https://updates.example/desktop-app/releases",
                _ => throw new ArgumentOutOfRangeException(nameof(update)),
            };

            using (var client = new WebClient())
            {
                // Each call downloads and parses the manifest again, and no result is cached.
                var response = JsonConvert.DeserializeObject<ApiResponse<UpdateManifest>>(client.DownloadString(Melvidor.Updater.UpdaterHelper.ServerAddress(ReleasesUrl)));
                var version = response.Data.Updates[UpdateType.Stable];
                
                return version.WindowsInstallerLink;
            }
        }
    }
}
