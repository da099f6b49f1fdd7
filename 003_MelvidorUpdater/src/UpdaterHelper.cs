/*
 * Finds the stable Windows installer link for a product by downloading its JSON config from the
 * update server. ServerAddress lets an environment variable redirect that server. The class also
 * has a HEAD probe for a URL, and a helper that starts a hidden cmd process to delete a directory.
 */
using System;
using System.Diagnostics;
using System.Net;
using Newtonsoft.Json;
using Melvidor.API.ApiClients.Models;
using Melvidor.API.ApiClients.StaticFiles.Models;
using Melvidor.API.Enums;

namespace Melvidor.Updater;

public static class UpdaterHelper
{
    public static string GetSolvitecUpdateUrl()
    {
        return GetUpdateUrl(ApplicationType.Solvitec);
    }
    public static string GetDentlabUpdateUrl()
    {
        // The Dentlab URL comes from the ClinicalSuite config.
        return GetUpdateUrl(ApplicationType.ClinicalSuite);
    }

    public static void SelfDestruction(string path)
    {
        // Double quotes are stripped because the path is wrapped in quotes inside the cmd
        // argument. A null path becomes empty.
        var safePath = (path ?? string.Empty).Replace("\"", string.Empty);
        // The command waits one second, removes the directory tree without prompting, and then
        // exits the shell that /k would otherwise keep open.
        var psi = new ProcessStartInfo("cmd.exe", $"/k timeout /T 1 /NOBREAK >NUL & rmdir /s /q \"{safePath}\" & exit")
        {
            UseShellExecute = false,
            CreateNoWindow = true,
            WindowStyle = ProcessWindowStyle.Hidden
        };

        // The process is not awaited, so this returns at once.
        Process.Start(psi);
    }
    public static bool UrlResponds(string url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return false;

        HttpWebResponse response = null;
        // This line is outside the try, so a malformed URL throws instead of returning false.
        var request = (HttpWebRequest)WebRequest.Create(url);
        request.UserAgent = "Melvidor SolviTec Updater";
        request.Method = "HEAD";

        // Only a WebException, which includes error status codes, turns the result false.
        var result = true;

        try
        {
            response = (HttpWebResponse)request.GetResponse();
        }
        catch (WebException)
        {
            result = false;
        }
        finally
        {
            response?.Close();
        }

        return result;
    }

    /// <summary>
    /// The setting MELVIDOR_UPDATES_URL (an environment variable) takes the place of the update
    /// server's address, so that runs and tests reach a server on this machine.
    /// </summary>
    public static string ServerAddress(string url)
    {
        var server = Environment.GetEnvironmentVariable("MELVIDOR_UPDATES_URL");
        return string.IsNullOrWhiteSpace(server) ? url : url.Replace("https://updates.example", server.TrimEnd('/'));
    }

    private static string GetUpdateUrl(ApplicationType appVersion)
    {
        string configUrl;
        switch (appVersion)
        {
            case ApplicationType.Solvitec:
                configUrl = "https://updates.example/SolviTecConfig.json";
                break;
            case ApplicationType.ClinicalSuite:
                configUrl = "https://updates.example/DentLabConfig.json";
                break;
            default:
                // Any other application type throws.
                throw new NotImplementedException();
        }

        using var webClient = new WebClient();
        // Download errors are not caught here, so they reach the callers.
        var jsonString = webClient.DownloadString(ServerAddress(configUrl));
        // Throws if the payload lacks Data or has no Stable entry in Updates.
        return JsonConvert
            .DeserializeObject<ApiBaseResponse<MelvidorStaticFilesSolvitecConfig>>(jsonString).Data
            .Updates[UpdateType.Stable].WindowsInstallerLink;
    }
}
